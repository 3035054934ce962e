/*
 * Mediator that calls Init on its DailyCoinsDayItemView at registration, which loads the item's
 * colors.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class DailyCoinsDayItemMediator : EventMediator
	{

		[Inject]
		public DailyCoinsDayItemView view{ get; set; }

		public override void OnRegister()
		{
			view.Init();
		}
		
		public override void OnRemove()
		{

		}
	}
}
