using System.Collections.Generic;
using strange.extensions.mediation.impl;

namespace CoreNS
{
	/// <summary>
	/// Chip shop. Lists the coin packs that the login sent as real products, and buys one through
	/// the payment manager; guests must register first.
	/// </summary>
	public class ChipPanelView : EventView {

			public const string RESOURCES_NAME = "Shop/Chip Shop Panel";

			/// <summary>
			/// The coin packs, in the order of their rows in priceLabels.
			/// </summary>
			private static readonly string[] COIN_PRODUCTS = {
					RealProductTypes.COIN_10_K, RealProductTypes.COIN_40_K, RealProductTypes.COIN_100_K,
					RealProductTypes.COIN_250_K, RealProductTypes.COIN_1_M, RealProductTypes.COIN_5_M
			};

			public List<UILabel> priceLabels;

			[Inject]
			public IPanelLoader panelLoader { get; set; }
			[Inject]
			public ISession session { get; set; }
			[Inject]
			public IPaymentManager paymentManager { get; set; }
			[Inject]
			public LiveRegisterLauncher liveRegisterLauncher { get; set; }

			public void Init(){
					Render ();
			}

			/// <summary>
			/// A pack the login did not send has its row hidden; the others show their final price.
			/// </summary>
			public void Render(){
					for (int i = 0; i < COIN_PRODUCTS.Length; i++) {
							RealProduct product = paymentManager.FindRealProductsByName (COIN_PRODUCTS [i]);
							MySprite.SetActive (priceLabels [i].gameObject, product != null);
							if (product != null) {
									priceLabels [i].text = product.FinalAmount.ToString ("0.00");
							}
					}
			}

			public void BuyCoins10K(){
					BuyCoins (RealProductTypes.COIN_10_K);
			}

			public void BuyCoins40K(){
					BuyCoins (RealProductTypes.COIN_40_K);
			}

			public void BuyCoins100K(){
					BuyCoins (RealProductTypes.COIN_100_K);
			}

			public void BuyCoins250K(){
					BuyCoins (RealProductTypes.COIN_250_K);
			}

			public void BuyCoins1M(){
					BuyCoins (RealProductTypes.COIN_1_M);
			}

			public void BuyCoins5M(){
					BuyCoins (RealProductTypes.COIN_5_M);
			}

			public void Back(){
					panelLoader.Back ();
			}

			private void BuyCoins(string productName){
					if (session.Player.IamAnyKindGuest ()) {
							liveRegisterLauncher.LaunchLiveRegister (LiveRegisterLauncher.COIN_REASON);
							return;
					}
					IOrder order = new Order (paymentManager.FindRealProductsByName (productName));
					paymentManager.InitPayment (order);
			}

	}
}
