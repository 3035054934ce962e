/*
 * Runs Unity IAP purchases on the Apple App Store. Unlike the Android manager, the constructor
 * does nothing: the public InitializeUnityIAP must be called after injection, because product IDs
 * are built from sfsConfig.ZoneName(). InitPayment starts a purchase for a registered product.
 * ProcessPurchase returns Complete without doing anything else; ValidatePurchase confirms a
 * pending purchase and sends analytics. RestoreTransactions asks the Apple extension to restore
 * earlier purchases.
 */
using System.Collections.Generic;
using UnityEngine.Purchasing;

namespace CoreNS
{

    public class ApplePaymentManager : IPaymentManager, IPaymentConfigurable, IStoreListener
    {

        [Inject] public ISmartfoxServerMediator sfsMediator { get; set; }
        [Inject] public ILoaderPanelLauncher loaderPanelLauncher { get; set; }
        [Inject] public ISFSConfig sfsConfig { get; set; }
        [Inject] public IAnalyticsManager analyticsManager { get; set; }

		public List<RealProduct> RealProducts {
			get {
				return realProducts;
			}
		}

		/// <summary>
		/// Runs after injection but is empty, so store setup waits for an explicit
		/// InitializeUnityIAP call.
		/// </summary>
		[PostConstruct]
		public void OnContextInitialized()
		{

		}
		
		private IStoreController controller;
		private IExtensionProvider extensions;
		private bool isInitialized;
		private bool isRestorePurchaseEnabled;
		private IOrder lastPurchaseOrder;
		private List<RealProduct> realProducts = new List<RealProduct>();
		
		public ApplePaymentManager()
        {
        }

		/// <summary>
		/// Initializes the payment.
		/// </summary>
		/// <param name='order'>
		/// Order.
		/// </param>
		public void InitPayment(IOrder order)
		{
			if(!isInitialized)
				return;

			if( ! validateOrder( order ) )
				return;

			Log.Trace("InitPayment: " + order.RealProduct.ProductName );
			lastPurchaseOrder = order;

			string productName = order.RealProduct.ProductName;
			// Looks the product up by the internal ID registered in InitializeUnityIAP, not by the
			// App Store ID.
			Product product = controller.products.WithID(productName);

			controller.InitiatePurchase(product);
			
			
		}

		/// <summary>
		/// Finds the product by internal ID, confirms its pending purchase with the store, then
		/// reports analytics; it does nothing before initialization.
		/// </summary>
		public void ValidatePurchase(string productName)
		{
			if(!isInitialized)
				return;
			
			
			Product product = controller.products.WithID(productName);
			controller.ConfirmPendingPurchase(product);

			try{
				// Wrapped in try so an analytics failure cannot undo the confirmation made above.
				analyticsManager.SendTransaction(product.definition.id, product.metadata.localizedPrice, product.metadata.isoCurrencyCode);
			}catch{}
		}
		
		public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
		{
			// Returns Complete at once, with no receipt check or server call here.
			return PurchaseProcessingResult.Complete; 
		}

		public void RestoreTransactions(){

			if( ! isInitialized )
				return;

			Log.Trace( "-> APPLE RESTORE TRANSACTIONS" );
			isRestorePurchaseEnabled = true;
			// The callback ignores the restore result; Unity IAP delivers restored purchases
			// through ProcessPurchase.
			extensions.GetExtension<IAppleExtensions>().RestoreTransactions(
				(result) => {
				}
			);
		}

		public void OnPurchaseFailed(UnityEngine.Purchasing.Product i, PurchaseFailureReason p)
		{
			// Logs the failure reason, the product ID and the localized title before clearing the
			// order.
			Log.Trace("[ERROR] OnPurchaseFailed: " + p.ToString() + " - " + i.definition.id + " - " + i.metadata.localizedTitle );
			lastPurchaseOrder = null;
		}

		public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
		{
			this.controller = controller;
			this.extensions = extensions;
			isInitialized = true;

		}
		
		public void OnInitializeFailed(InitializationFailureReason error)
		{
			isInitialized = false;
			Log.Trace( "[ERROR] OnInitializeFailed Unity IAP: " + error.ToString() );
		}


		public void SetRealProducts(List<RealProduct> realProducts)
		{
			this.realProducts = new List<RealProduct>();
			this.realProducts.AddRange(realProducts);
		}

		private void SendTransactionAnalytics( Product product ){

			try{
				analyticsManager.SendTransaction(product.definition.id, product.metadata.localizedPrice, product.metadata.isoCurrencyCode );
			}catch{}
		}
		
		/// METHODS

	public RealProduct FindRealProductsByName(string productName){
			return this.realProducts.Find(delegate(RealProduct product)
			             {
							return product.productName.Equals( productName );
			             });
		}

		private bool validateOrder( IOrder order ){
			
			string productName = order.RealProduct.ProductName;

			// Rejects the two Android subscription names; on Apple only IOS_VIP_SUBSCRIPTION is
			// registered.
			if( productName == RealProductTypes.PREMIUM_SUBSCRIPTION || productName == RealProductTypes.VIP_SUBSCRIPTION )
				return false;

			return true;
		}

		/// <summary>
		/// Public and guarded by isInitialized; sfsConfig must already be injected, because every
		/// product ID uses ZoneName().
		/// </summary>
		public void InitializeUnityIAP()
        {
            if( isInitialized )
				return;

			Log.Trace("InitializeUnityIAP ");

            try{

				var module = StandardPurchasingModule.Instance();
				var builder = ConfigurationBuilder.Instance( module );

				#region COIN TYPES
				// The ID suffix is "v2" for zone "bri" and "v1" otherwise, so zone "bri" gives
				// "bri_coin_10k_v2".
				string version = "v1";
				if( sfsConfig.ZoneName() == "bri" ){
					version = "v2";
				}

                string ios_coin_10k = sfsConfig.ZoneName() + "_coin_10k_" + version;
                builder.AddProduct(RealProductTypes.COIN_10_K, ProductType.Consumable, new IDs
                {
                    { ios_coin_10k, "AppleAppStore" }
                });

                string ios_coin_40k = sfsConfig.ZoneName() + "_coin_40k_" + version;
                builder.AddProduct(RealProductTypes.COIN_40_K, ProductType.Consumable, new IDs
                {
                    { ios_coin_40k, "AppleAppStore" }
                });

                string ios_coin_100k = sfsConfig.ZoneName() + "_coin_100k_" + version;
                builder.AddProduct(RealProductTypes.COIN_100_K, ProductType.Consumable, new IDs
                {
                    { ios_coin_100k, "AppleAppStore" }
                });

                string ios_coin_250k = sfsConfig.ZoneName() + "_coin_250k_" + version;
                builder.AddProduct(RealProductTypes.COIN_250_K, ProductType.Consumable, new IDs
                {
                    { ios_coin_250k, "AppleAppStore" }
                });

                string ios_coin_1m = sfsConfig.ZoneName() + "_coin_1m_" + version;
                builder.AddProduct(RealProductTypes.COIN_1_M, ProductType.Consumable, new IDs
                {
                    { ios_coin_1m, "AppleAppStore" }
                });

                string ios_coin_5m = sfsConfig.ZoneName() + "_coin_5m_" + version;
                builder.AddProduct(RealProductTypes.COIN_5_M, ProductType.Consumable, new IDs
                {
                    { ios_coin_5m, "AppleAppStore" }
                });
				#endregion


				#region SUBSCRIPTION TYPES
				//vip_subscription
				string vip_subscription = sfsConfig.ZoneName() + "_vip_subscription_" + version;
				// The App Store VIP subscription is registered under the internal ID
				// IOS_VIP_SUBSCRIPTION.
				builder.AddProduct(RealProductTypes.IOS_VIP_SUBSCRIPTION, ProductType.Subscription, new IDs
                {
					{ vip_subscription, "AppleAppStore" }
				});
				#endregion

				// The result comes back through OnInitialized or OnInitializeFailed.
				UnityPurchasing.Initialize(this, builder);

			}catch (System.Exception e){
				Log.Trace( "[ERROR] Initialize UnityPurchasing: " + e.Message );
			}
		}
		
	}
	
}
