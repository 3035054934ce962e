/*
 * Initializes the free coins frame view on registration and renders it again on each
 * USER_STATUS_UPDATED event until the mediator is removed.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class SlotsFreeCoinsFrameMediator : EventMediator
	{
		[Inject]
		public SlotsFreeCoinsFrameView view { get; set; } 
		
		public override void OnRegister()
		{
			view.Init();
			dispatcher.AddListener("USER_STATUS_UPDATED", Render);
		}
		
		public override void OnRemove()
		{
			dispatcher.RemoveListener("USER_STATUS_UPDATED", Render);
		}
		
		private void Render()
		{
			view.Render();
		}
	}
}
