/*
 * Initializes the level-up banner view on registration; no events are subscribed.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class SlotsLevelUpBannerMediator : EventMediator
	{
		[Inject]
		public SlotsLevelUpBannerView view { get; set; } 
		
		public override void OnRegister()
		{
			view.Init();
		}
		
		public override void OnRemove()
		{
		}
	}
}
