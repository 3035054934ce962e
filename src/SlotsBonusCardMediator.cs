/*
 * Calls Init on the injected bonus card view when the mediator registers; nothing is subscribed,
 * so removal does nothing.
 */
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

using CoreNS;

namespace CoreNS
{
	public class SlotsBonusCardMediator : EventMediator
	{
		[Inject]
		public SlotsBonusCardView view { get; set; } 
		
		public override void OnRegister()
		{
			view.Init();
		}
		
		public override void OnRemove()
		{
		}
	}
}
