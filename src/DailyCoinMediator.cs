/*
 * Mediator that calls Init on the injected DailyCoinsView when registered; Init decides whether
 * the daily-coins panel is shown.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class DailyCoinMediator : EventMediator
	{
			
		[Inject]
		public DailyCoinsView view{ get; set; }

		public override void OnRegister() {
			view.Init();
		}
		
		public override void OnRemove() {

		}
	}
}
