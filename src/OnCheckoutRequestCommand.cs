/*
 * Validates a cart before a coin checkout. A cart that needs VIP, when the player is not VIP,
 * opens the VIP shop panel. A cart costing more than the player's coins shows a confirmation that
 * leads to the chip shop. Otherwise a loader is shown and a checkout request is sent, carrying one
 * generated checkout id per product.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;

namespace CoreNS
{
	public class OnCheckoutRequestCommand : RawCommand
	{
		[Inject]
		public ISmartfoxServerMediator sfsMediator { get; set; }

		[Inject]
		public IProductManager productManager { get; set; }

		[Inject]
		public ISession session { get; set; }

		[Inject]
		public INotificationPanelLauncher notificationPanelLauncher { get; set; }

		[Inject]
		public IPanelLoader panelLoader { get; set; }

		[Inject]
		public ILoaderPanelLauncher loaderPanelLauncher { get; set; }


		public override void Run()
		{
			ICart cart = (ICart)evt.data;

			// The VIP check comes first, so a non-VIP player who is also short of coins sees only
			// the VIP panel.
			if(cart.RequiresVip() && !session.Player.IsVip())
			{
				ShowVipPanel();
			}
			else
			{
				// Only a strictly greater amount is refused. With 500 coins, a cart of 500 passes,
				// while a cart of 501 leads to the shortfall prompt.
				if(cart.Amount > session.Player.Coin.Amount)
				{
					ShowNoEnoughMoney();
				}
				else
				{
					// This command never hides the loader.
					loaderPanelLauncher.Show();

					List<string> productsId = new List<string>();
					foreach(IProduct product in cart.Products)
					{
						productsId.Add(productManager.GenerateCheckoutId(product));
					}

					CheckoutRequest request = new CheckoutRequest(productsId);
					sfsMediator.RequestCheckout(request);
				}
			}
		}

		private void ShowNoEnoughMoney()
		{
			// ShowChipsPanel is the confirm callback, so the chip shop opens only if the player
			// confirms.
			notificationPanelLauncher.Confirm(Trans.Shop.not_enough_money, ShowChipsPanel);
		}

		private void ShowVipPanel()
		{
			DefaultPanelLoaderModel loaderModel = new DefaultPanelLoaderModel("Shop/Vip Shop Panel");
			panelLoader.Go(loaderModel, false);
		}

		private void ShowChipsPanel()
		{
			DefaultPanelLoaderModel loaderModel = new DefaultPanelLoaderModel("Shop/Chip Shop Panel");
			panelLoader.Go(loaderModel, false);
		}
	}
}
