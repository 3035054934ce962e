/*
 * Mediator for the shop item scroll list. On registration it calls Init, which builds the item
 * pool in advance.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.api;

namespace CoreNS
{
	public class ScrollAvatarShopItemMediator : EventMediator
	{
		[Inject]
		public ScrollAvatarShopItemView view { get; set; }
		
		public override void OnRegister ()
		{
			view.Init();
		}

		public override void OnRemove ()
		{
		}
	}
}
