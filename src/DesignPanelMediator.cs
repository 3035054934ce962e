/*
 * Connects the design panel to the shared event dispatcher, forwarding purchase success, purchase
 * failure and design-change events to the view. Listeners are added before Init starts loading and
 * are removed in OnRemove, so a removed panel stops receiving them. A design change makes every
 * tile and the preview re-render their buttons.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.dispatcher.api;
using strange.extensions.command.impl;
using strange.extensions.command.api;

namespace CoreNS
{
	public class DesignPanelMediator : EventMediator
	{
		public DesignPanelMediator ()
		{

		}

		[Inject]
		public DesignPanelView view { get; set; }

		public override void OnRegister ()
		{
			dispatcher.AddListener ("VALID_VIRTUAL_PURCHASE", OnSuccessPurchase);
			dispatcher.AddListener ("ERROR_VIRTUAL_PURCHASE", OnErrorPurchase);
			dispatcher.AddListener ("ON_CHANGE_DESIGN", OnChangeDesign);

			view.Init ();
		}

		public override void OnRemove ()
		{
			dispatcher.RemoveListener ("VALID_VIRTUAL_PURCHASE", OnSuccessPurchase);
			dispatcher.RemoveListener ("ERROR_VIRTUAL_PURCHASE", OnErrorPurchase);
			dispatcher.RemoveListener ("ON_CHANGE_DESIGN", OnChangeDesign);
		}

		private void OnSuccessPurchase (IEvent evt)
		{
			view.OnPurchaseSuccess ();
		}

		private void OnErrorPurchase (IEvent evt)
		{
			view.OnPurchaseError ();
		}

		private void OnChangeDesign (IEvent evt)
		{
			view.Refresh ();
		}
	}
}
