/*
 * Re-sends stored Google Play purchases to the server for a non-guest player. Any kind of guest
 * returns at once. Otherwise two timed steps are scheduled: first the Android payment manager
 * validates all purchased products, then every stored processed purchase belonging to the current
 * user is sent as an AndroidPaymentRequest.
 */
namespace CoreNS {
    using Sfs2X.Entities.Data;
    using Sfs2X.Util;
    using strange.extensions.command.impl;

    public class SendGooglePlayFailedPurchaseCommand : RawCommand {
        public const string PRODUCT_ALREADY_EXIST = "product_already_purchased";

        [Inject]
        public IProcessedPurchaseRepository purchaseRepository { get; set; }

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        [Inject]
        public ISession session { get; set; }

        [Inject]
        public IPaymentManager paymentManager { get; set; }

        public override void Run() {

            if (session.Player.IamAnyKindGuest())
                return;
            
            AndroidPaymentManager androidPaymentManager = paymentManager as AndroidPaymentManager;
            
            try{
                
                MyTimer.setTimeout(delegate{
                    androidPaymentManager.ValidateAllPurchasedProducts();
                }, 500);
                
                // Scheduled with a larger delay (2000 against 500) so sending follows validation.
                MyTimer.setTimeout(delegate{
                    purchaseRepository.All().ForEach( SendPurchase );
                }, 2000);


            }catch{}
        }
        
        void SendPurchase( ProcessedPurchase purchase ){
            // Purchases stored under another user id are skipped, so only the current player's
            // receipts are sent.
            if (session.Player.UserId != purchase.userId )
                return;
            
            sfsMediator.SendAndroidPurchase( new AndroidPaymentRequest( purchase.product, purchase.receipt, purchase.purchaseToken, purchase.transactionID ));
        }
    }
}
