/*
 * Mediator that starts the more-games view by calling its Init when the view is registered;
 * removal does nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class MoreGamesMediator : EventMediator {

		[Inject]
		public MoreGamesView view { get; set;}

		public override void OnRegister()
		{
			view.Init();
		}

		public override void OnRemove()
		{
			
		}
	}
}
