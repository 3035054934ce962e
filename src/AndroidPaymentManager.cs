/*
 * Connects Unity IAP on Google Play to the game server. The constructor starts store setup. The
 * store later calls OnInitialized, which sets the flag that InitPayment and
 * ValidateAllPurchasedProducts check before doing anything. InitPayment remembers the order and
 * starts the store purchase. Unity IAP then calls ProcessPurchase, which checks the receipt
 * locally and, for each Google Play receipt, saves a local record and sends the receipt to the
 * server, then reports analytics. ValidateAllPurchasedProducts sends again every store product
 * that still holds a receipt.
 */
using System.Collections.Generic;
using UnityEngine.Purchasing;
namespace CoreNS
{
    using UnityEngine;
    using UnityEngine.Purchasing.Security;

    /// <summary>
    /// Implements IStoreListener because UnityPurchasing.Initialize(this, builder) makes this
    /// instance the target of the store callbacks.
    /// </summary>
    public class AndroidPaymentManager : IPaymentManager, IPaymentConfigurable, IStoreListener
    {

        [Inject] public ISmartfoxServerMediator sfsMediator { get; set; }
        [Inject] public ILoaderPanelLauncher loaderPanelLauncher { get; set; }
        [Inject] public IProcessedPurchaseRepository processedPurchaseRepository { get; set; }
        [Inject] public ISession session { get; set; }
        [Inject] public ISerializer serializer { get; set; }
        [Inject] public IAnalyticsManager analyticsManager { get; set; }
		/// <summary>
		/// Returns the field itself, not a copy; SetRealProducts swaps in a new list, so a
		/// reference a caller already holds does not see later sets.
		/// </summary>
		public List<RealProduct> RealProducts {
			get {
				return realProducts;
			}
		}

        private IStoreController controller;
        private IExtensionProvider extensions;
        /// <summary>
        /// Set only by OnInitialized and OnInitializeFailed; it stops InitializeUnityIAP from
        /// registering twice and blocks purchases until the store is ready.
        /// </summary>
        private bool isInitialized;
        /// <summary>
        /// ProcessPurchase reads RealProduct.ProductName from this order for the server request;
        /// OnPurchaseFailed clears it.
        /// </summary>
        private IOrder lastPurchaseOrder;
       	private List<RealProduct> realProducts = new List<RealProduct>();
		
        /// <summary>
        /// Initialization finishes later through OnInitialized or OnInitializeFailed, so
        /// isInitialized is still false when the constructor returns.
        /// </summary>
        public AndroidPaymentManager()
        {
            this.InitializeUnityIAP();
        }


        /// <summary>
        /// Initializes the payment.
        /// </summary>
        /// <param name='order'>
        /// Order.
        /// </param>
        public void InitPayment( IOrder order )
        {

            // Orders placed before the store is ready are dropped silently; the caller gets no
            // error.
            if( ! isInitialized )
                return;

            // validateOrder rejects only IOS_VIP_SUBSCRIPTION, which this manager never registers
            // with the store.
            if( ! validateOrder( order ) )
                return;

            lastPurchaseOrder = order;

            InitializeUnityIAP();
            string productName = order.RealProduct.ProductName;
            // The product name is used as the store product ID; the result comes back through
            // ProcessPurchase or OnPurchaseFailed.
            controller.InitiatePurchase(productName);
        }

        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
        {
            try
            {
                // The validator checks the receipt signature against the tangle data and the app
                // identifier; Validate throws IAPSecurityException on a bad receipt, which the
                // catch below handles.
                CrossPlatformValidator validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.identifier);

                // On Google Play, result has a single product ID.
                // On Apple stores, receipts contain multiple products.
                IPurchaseReceipt[] result = validator.Validate(e.purchasedProduct.receipt);

                Log.Trace("ProcessPurchase: " + e.purchasedProduct.definition.id);
                // Only Google Play receipts are saved and sent; any other receipt type in the
                // array is skipped.
                foreach (IPurchaseReceipt receipt in result)
                {
                    GooglePlayReceipt google = receipt as GooglePlayReceipt;
                    if( google != null ){

                        // Saved before the server call; the repository ignores a record whose
                        // transaction ID is already stored, so a repeat delivery adds nothing.
                        PersistProcessedPurchase( lastPurchaseOrder.RealProduct, e, google );

                        sfsMediator.SendAndroidPurchase(
                            new AndroidPaymentRequest(
                                lastPurchaseOrder.RealProduct.ProductName,
                                e.purchasedProduct.receipt,
                                google.purchaseToken,
                                e.purchasedProduct.transactionID
                            )
                            );
                    }

                }

			
				//Show loader when send request to backend and wait the purchase result
				loaderPanelLauncher.Show();
			
            }
            catch (IAPSecurityException )
            {
                // On a bad receipt nothing is saved or sent and no loader is shown, but analytics
                // below still runs and Complete is still returned.
                Log.Trace("[ERROR] Invalid receipt, not unlocking content");
            }

            // Analytics sits in its own try, so a failure there cannot change the result returned
            // to Unity IAP.
            try
            {
                Product purchasedProduct = e.purchasedProduct;
                analyticsManager.SendTransaction(
                    purchasedProduct.definition.id,
                    purchasedProduct.metadata.localizedPrice,
                    purchasedProduct.metadata.isoCurrencyCode
                );

			}
			catch 
			{
			}

            // Complete tells Unity IAP that processing is finished, so the purchase is not kept
            // pending, even when validation failed above.
            return PurchaseProcessingResult.Complete;
        }

        public void OnPurchaseFailed(UnityEngine.Purchasing.Product i, PurchaseFailureReason p)
        {
            this.lastPurchaseOrder = null;
        }

        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            Log.Trace("OnInitialized Android purchase");

            // Kept for InitiatePurchase and for the product list read in
            // ValidateAllPurchasedProducts.
            this.controller = controller;
            this.extensions = extensions;
            isInitialized = true;
        }
        ///Implements IStoreListener
        public void OnInitializeFailed(InitializationFailureReason error)
        {
            // Leaves the purchase methods returning early until a later successful initialization.
            isInitialized = false;
            Log.Trace( "[ERROR] OnInitializeFailed Unity IAP: " + error.ToString() );
        }

		public void SetRealProducts(List<RealProduct> realProducts)
		{
           
			// Copies the items into a new list, so later changes to the caller's list do not reach
			// this manager; the RealProduct objects themselves are shared.
			this.realProducts = new List<RealProduct>();
			this.realProducts.AddRange(realProducts);
		}

        public RealProduct FindRealProductsByName(string productName)
        {
            // Find returns null when no name matches. The comparison is ordinal and
            // case-sensitive, and it throws if an item's productName is null.
            return this.realProducts.Find(delegate(RealProduct product)
            {
                return product.productName.Equals(productName);
            });
        }

        private void InitializeUnityIAP()
        {
            // Repeat calls after success return here, so products are registered only once.
            if( isInitialized )
                return;

            Log.Trace("InitializeUnityIAP");

            try{

                var module = StandardPurchasingModule.Instance();
                var builder = ConfigurationBuilder.Instance(module);

                // Each AddProduct maps an internal ID from RealProductTypes to the Google Play
                // product ID paired with the store name "GooglePlay".
                builder.AddProduct(RealProductTypes.COIN_10_K, ProductType.Consumable, new IDs
                {
                    { "coin_10k", "GooglePlay" }
                });

                builder.AddProduct(RealProductTypes.COIN_40_K, ProductType.Consumable, new IDs
                {
                    { "coin_40k", "GooglePlay" }
                });

                builder.AddProduct(RealProductTypes.COIN_100_K, ProductType.Consumable, new IDs
                {
                    { "coin_100k", "GooglePlay" }
                });

                builder.AddProduct(RealProductTypes.COIN_250_K, ProductType.Consumable, new IDs
                {
                    { "coin_250k", "GooglePlay" }
                });

                builder.AddProduct(RealProductTypes.COIN_1_M, ProductType.Consumable, new IDs
                {
                    { "coin_1m", "GooglePlay" }
                });

                builder.AddProduct(RealProductTypes.COIN_5_M, ProductType.Consumable, new IDs
                {
                    { "coin_5m", "GooglePlay" }
                });

                // The two subscriptions map to the "_notax" Google Play IDs.
                builder.AddProduct(RealProductTypes.VIP_SUBSCRIPTION, ProductType.Subscription, new IDs
                {
                    { "vip_subscription_notax", "GooglePlay" }
                });

                builder.AddProduct(RealProductTypes.PREMIUM_SUBSCRIPTION, ProductType.Subscription, new IDs
                {
                    { "premium_subscription_notax", "GooglePlay" }
                });

                // Registers this instance as listener; success or failure arrives through
                // OnInitialized or OnInitializeFailed.
                UnityPurchasing.Initialize(this, builder);

            }catch (System.Exception e){
                // Setup errors are only logged; isInitialized stays false, so purchases keep being
                // ignored.
                Log.Trace( "[ERROR] Initialize UnityPurchasing: " + e.Message );
            }
		}

        /// <summary>
        /// Builds the record from the session user, the raw receipt, the Google token and the
        /// transaction ID; any exception is swallowed, so the server send in ProcessPurchase still
        /// happens.
        /// </summary>
        private void PersistProcessedPurchase( RealProduct product, PurchaseEventArgs e, GooglePlayReceipt receipt ){
            try{

                ProcessedPurchase purchase = new ProcessedPurchase();
                purchase.userId = session.Player.UserId;
                purchase.receipt = e.purchasedProduct.receipt;
                purchase.purchaseToken = receipt.purchaseToken; //GooglePlay token
                purchase.transactionID = e.purchasedProduct.transactionID;
                purchase.product = product.ProductName;
                purchase.paymentPlatform = "GooglePlay";

                processedPurchaseRepository.Persist( purchase );

            }catch{}
        }

        /// <summary>
        /// Sends each store product that has a receipt to the server; does nothing before
        /// initialization.
        /// </summary>
        public void ValidateAllPurchasedProducts(){

            if( ! isInitialized )
                return;

            // Copies the product array into a List so ForEach can be used.
            List<Product> validProducts = new List<Product>( controller.products.all );
            validProducts.ForEach( ValidateProductOnServer );
        }

        private bool validateOrder( IOrder order ){

            string productName = order.RealProduct.ProductName;
            if( productName == RealProductTypes.IOS_VIP_SUBSCRIPTION )
                return false;

            return true;
        }

        private void ValidateProductOnServer( Product product ){

            // Products without a receipt have nothing to send and are skipped.
            if( ! product.hasReceipt )
                return;
            
            try{
                
                string productID = product.definition.id;
                string productReceipt = product.receipt;
                string transactionID = product.transactionID;

                // The receipt string is deserialised into Receipt only to reach the Google
                // purchase token through its GooglePlayPayload property.
                Receipt receipt = serializer.Deserialize<Receipt>( product.receipt );
                string purchaseToken = receipt.GooglePlayPayload.purchaseToken;

                CrossPlatformValidator cpv = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.identifier);
                // If Validate throws, the empty catch skips sending this product and ForEach moves
                // on to the next one.
                IPurchaseReceipt[] rs = cpv.Validate( product.receipt );

                // Unlike ProcessPurchase, this sends the store definition ID as the product name,
                // not a RealProduct name.
                sfsMediator.SendAndroidPurchase(
                    new AndroidPaymentRequest( productID, productReceipt, purchaseToken, transactionID )
                );
            }catch{}
            
        }
    }
}
