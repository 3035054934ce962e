/*
 * Shows and hides the purchase-complete panel, dispatching BLUR_ON or BLUR_OFF on the context
 * dispatcher at the same time. isShow records visibility for IsShown.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.api;
 
namespace CoreNS
{
	public class PurchaseCompletePanelView : EventView
	{
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher contextDispatcher { get; set; }
		
		private bool isShow;
		
		/// <summary>
		/// Deactivating in Awake keeps the panel hidden until Show is called.
		/// </summary>
		private void Awake ()
		{
			MySprite.Deactivate(this.gameObject);
		}
		
		public void Show() 
		{
			isShow = true;
			contextDispatcher.Dispatch("BLUR_ON");
			MySprite.Activate(this.gameObject);
		}
		
		public void Hide ()
		{
			isShow = false;
			contextDispatcher.Dispatch("BLUR_OFF");
			MySprite.Deactivate(this.gameObject);
		}
		
		public bool IsShown ()
		{
			return isShow;
		}
	}
}
