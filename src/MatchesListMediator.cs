/*
 * Mediator that calls the matches list view's Init when the view is registered; removing it does
 * nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class MatchesListMediator : EventMediator {

		[Inject]
		public MatchesListView view { get; set;}

		public override void OnRegister(){
			view.Init();
		}

		public override void OnRemove(){
			
		}
	}
}
