/*
 * Mediator that calls Init on its injected DailyPointsReachedView on registration; removal does
 * nothing.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class DailyPointsReachedMediator : EventMediator
	{
			
		[Inject]
		public DailyPointsReachedView view{ get; set; }

		public override void OnRegister() {
			view.Init();
		}
		
		public override void OnRemove() {

		}
	}
}
