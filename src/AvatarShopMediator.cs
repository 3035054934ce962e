/*
 * Connects context events to the avatar shop view. An invalid avatar save opens the shop, a
 * product selection removes that product, and a valid virtual purchase shows the purchase-complete
 * panel after a delay.
 */
using System;
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.dispatcher.api;

namespace CoreNS
{
	public class AvatarShopMediator : EventMediator
	{
		[Inject]
		public AvatarShopView view { get; set; }
		
		public override void OnRegister ()
		{
			view.Init();
			dispatcher.AddListener("AVATAR_INVALID_SAVE", ShowShop);
			dispatcher.AddListener("ON_SHOP_PRODUCT_SELECT", ProductSelected);
			dispatcher.AddListener("VALID_VIRTUAL_PURCHASE", HideShop);
		}
		
		public override void OnRemove ()
		{	
			// Any exception raised while removing the listeners is caught and ignored, so OnRemove
			// does not throw.
			try {
				dispatcher.RemoveListener("AVATAR_INVALID_SAVE", ShowShop);
				dispatcher.RemoveListener("ON_SHOP_PRODUCT_SELECT", ProductSelected);
				dispatcher.RemoveListener("VALID_VIRTUAL_PURCHASE", HideShop);
			} catch (Exception) {
			}
		}

		private void ShowShop(IEvent evt)
		{
			view.Show();
		}
		
		private void HideShop(IEvent evt)
		{
			BasicDelegate voidCallback = delegate {
				view.ExitForSuccessPurchase();
			};
			// The completion panel is scheduled through MyTimer.setTimeout with 500 rather than
			// shown at once.
			MyTimer.setTimeout(voidCallback, 500);
		}
		
		private void ProductSelected (IEvent evt)
		{
			// The payload must be an IAvatarProduct; any other type makes the cast throw.
			IAvatarProduct product = (IAvatarProduct) evt.data;
			view.RemoveProduct(product);
		}
	}
}
