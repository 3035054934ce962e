/*
 * Calls Init on the injected card container view at registration; no events are subscribed.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class SlotsBonusCardContainerMediator : EventMediator
	{
		[Inject]
		public SlotsBonusCardContainerView view { get; set; } 
		
		public override void OnRegister()
		{
			view.Init();
		}
		
		public override void OnRemove()
		{
		}
	}
}
