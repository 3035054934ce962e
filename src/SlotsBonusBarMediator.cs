/*
 * Initializes the bonus bar view on registration and re-renders it 100 ms after each
 * USER_STATUS_UPDATED event, unsubscribing when removed.
 */
using strange.extensions.mediation.impl;

namespace CoreNS
{
	public class SlotsBonusBarMediator : EventMediator
	{
		[Inject]
		public SlotsBonusBarView view { get; set; } 
		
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
			MyTimer.setTimeout(delegate() {
				view.Render();
            }, 100);
		}
	}
}
