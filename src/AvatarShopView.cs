/*
 * Controls the avatar shop panel. Show re-renders the product list and order summary, then moves
 * the panel to y 0 on a deferred call; the private Hide moves it to y -770. Checkout dispatches
 * CHECKOUT_CART on the context dispatcher with a cart built from the avatar's new active products.
 * isShown records visibility for IsShown, which the container's exit callback reads.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using strange.extensions.dispatcher.api;

namespace CoreNS
{
	public class AvatarShopView : ContextEventView
	{
		public ScrollAvatarShopItemView scrollView;
		public AvatarResumeOrderView resumeOrder;
		public PurchaseCompletePanelView purchaseCompletePanel;
		
		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher {get;set;}
		
		[Inject]
		public IAvatarConfigurator avatarConfigurator {get;set;}
		
		[Inject]
		public ISession session {get;set;}
		
		[Inject]
		public ILoaderPanelLauncher loaderPanelLauncher {get;set;}
		
		[Inject]
		public IPanelLoader panelLoader {get;set;}
		
		private bool isShown;
		
		public void Init ()
		{
			// Registers this game object with the panel loader as its base; the shop mediator
			// calls Init when it registers.
			panelLoader.SetBaseGameObject(this.gameObject);
		}
		
		public void Show()
		{
			isShown = true;
			Render();
			
			// Deferring the move makes the panel change position after this call returns, not
			// during Render.
			MyTimer.Defer(delegate {
				MySprite.setY(this.gameObject, 0f);
			});
		}
		
		public void Exit()
		{
			// Exit hides this panel and also the loader panel; ExitForSuccessPurchase only shows
			// the completion panel and leaves isShown unchanged.
			Hide();
			loaderPanelLauncher.Hide();
		}
		
		public void ExitForSuccessPurchase ()
		{
			purchaseCompletePanel.Show();
		}
		
		public void Checkout ()
		{
			ExecuteCheckout();
		}

		public void RemoveProduct(IAvatarProduct avatarProduct)
		{
			// Once the component is restored, Render rereads the configurator, both for the list
			// and for the summary.
			avatarConfigurator.RestoreComponent(avatarProduct);
			Render();
		}
		
		public bool IsShown()
		{
			return isShown;
		}
		
		private void ExecuteCheckout ()
		{
			contextDispatcher.Dispatch("CHECKOUT_CART", CreateCart());
		}
		
		private void Hide ()
		{
			isShown = false;
			MySprite.setY(this.gameObject, -770f);
		}
		
		private void Render ()
		{
			scrollView.Refresh();
			resumeOrder.Render();
		}
		
		private Cart CreateCart()
		{
			return Cart.Create(avatarConfigurator.GetNewActiveProducts());
		}
	}
}
