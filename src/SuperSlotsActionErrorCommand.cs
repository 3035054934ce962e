/*
 * Rejects the spin through SlotsManager when the spin error event arrives.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
	public class SuperSlotsActionErrorCommand : RawCommand
	{
		[Inject]
		public SlotsManager slotsManager { get; set; }

		public override void Run ()
		{
			slotsManager.RejectSpin ();
		}
	}
}
