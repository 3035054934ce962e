/*
 * Rejects the bonus through SlotsManager when the bonus exchange error event arrives.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
	public class ExchangeSuperSlotsBonusErrorCommand : RawCommand
	{
		[Inject]
		public SlotsManager slotsManager { get; set; }

		public override void Run ()
		{
			slotsManager.RejectBonus ();
		}
	}
}
