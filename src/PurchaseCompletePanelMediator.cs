/*
 * Attaches a mediator to the purchase-complete panel that registers no listeners; the shop view
 * and the shop container call the panel directly.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.api;

namespace CoreNS
{
	public class PurchaseCompletePanelMediator : EventMediator
	{
		[Inject]
		public PurchaseCompletePanelView view { get; set; }
		
		public override void OnRegister ()
		{
		}
		
		public override void OnRemove ()
		{
		}

	}
}
