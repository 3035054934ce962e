/*
 * Calls the hover view's Init when the mediator registers; there is nothing to remove.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class HoverCustomChallengeMediator : EventMediator
	{
		[Inject]
		public HoverCustomChallengeView view { get; set; }

		public override void OnRegister()
		{
			view.Init();
		}

		public override void OnRemove()
		{

		}
	}
}
