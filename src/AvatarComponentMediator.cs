/*
 * Mediator holding an injected AvatarDisplayView, with empty registration and removal hooks.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class AvatarComponentMediator : EventMediator
	{
		[Inject]
		public AvatarDisplayView view { get; set; }

		public AvatarComponentMediator ()
		{
		}

		public override void OnRegister ()
		{
		}

		public override void OnRemove ()
		{
		}
	}
}
