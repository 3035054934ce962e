/*
 * Fills in the order summary: the player's coin balance, the total of a cart built from the
 * avatar's new active products, a membership status sprite, a membership alert and the checkout
 * button state. Render builds a fresh cart on every call, so the summary matches the configurator
 * at the moment it is called.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace CoreNS
{
	public class AvatarResumeOrderView : EventView
	{

		private const string PREMIUM_ON_NAME = "topbar-premium";
		private const string VIP_ON_NAME = "topbar-vip-on";
		private const string VIP_OFF_NAME = "topbar-vip-off";
		
		public UILabel myCoins;
		
		public UISprite vipStatus;
		
		public UILabel totalAmount;
		
		public GameObject vipAlertText;
		public GameObject vipAlertIcon;
		
		public UIButton checkoutButton;	
		
		[Inject]
		public ISession session {get;set;}
		
		[Inject]
		public IAvatarConfigurator avatarConfigurator {get;set;}
		
		[Inject]
		public IPlatformInfo platfomInfo {get;set;}
	
		public void Render ()
		{
			ISessionPlayer player = session.Player;
			ICart cart = Cart.Create(avatarConfigurator.GetNewActiveProducts());
			
			myCoins.text = player.Coin.Amount.ToString();
			totalAmount.text = cart.Amount.ToString();
			
			// A premium player gets the premium sprite, except on iOS where the VIP-on sprite
			// replaces it. The iOS VIP check below can still override the result of any branch.
			if (player.IsPremium()) {
				vipStatus.spriteName = PREMIUM_ON_NAME;
				
				if (platfomInfo.IsIos()) {
					vipStatus.spriteName = VIP_ON_NAME;
				}
			} else if (player.IsVip()) {
				vipStatus.spriteName = VIP_ON_NAME;
			} else {
				vipStatus.spriteName = VIP_OFF_NAME;
			}
			
			if (platfomInfo.IsIos() && player.IsIosVip()) {
				vipStatus.spriteName = VIP_ON_NAME;
			}
			
			// The alert appears only when the cart requires VIP and the player is not VIP. A
			// premium player for whom IsVip is false still sees it.
			if (!cart.RequiresVip() || player.IsVip()) {
				MySprite.SetActive(vipAlertText, false);
				MySprite.SetActive(vipAlertIcon, false);
			} else {
				MySprite.SetActive(vipAlertText, true);
				MySprite.SetActive(vipAlertIcon, true);
			}
			
			// An empty cart disables checkout.
			if (cart.Products.Count == 0) {
				MySprite.DisableButton(checkoutButton);
			} else {
				MySprite.EnableButton(checkoutButton);
			}
		}
	}
}
