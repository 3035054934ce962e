/*
 * Handles the server's answer to a Google Play purchase by removing the transaction token from the
 * repository of processed purchases. The removal is skipped when the payload carries an error
 * other than product-already-purchased, so in that case the entry stays.
 */
using strange.extensions.command.impl;
using Sfs2X.Entities.Data;
using Sfs2X.Core;

namespace CoreNS
{
    public class OnGooglePlayPurchaseCommand : RawCommand
    {
        [Inject]
        public IProcessedPurchaseRepository purchaseRepository { get; set; }

        public OnGooglePlayPurchaseCommand ()
        {

        }

        public override void Run ()
        {
            IExtensionResponse response = (IExtensionResponse)evt.data;
            ISFSObject data = response.data;
            string googleTransactionToken = data.GetUtfString (TRANSACTION_ID);
            bool hasError = data.ContainsKey (ERROR);
            // Example: no error key, or error "product_already_purchased", both reach Remove;
            // error "invalid" returns here and the token is kept.
            if (hasError && data.GetUtfString (ERROR) != PRODUCT_ALREADY_EXIST)
                return;
            purchaseRepository.Remove (googleTransactionToken);
        }

        /// <summary>
        /// Payload keys; of these only TRANSACTION_ID and ERROR are read in Run.
        /// </summary>
        public const string PRODUCT_NAME = "a";
        public const string RECEIPT = "b";
        public const string GOOGLE_TOKEN = "c";
        public const string TRANSACTION_ID = "d";
        public const string ERROR = "error";
        public const string PRODUCT_ALREADY_EXIST = "product_already_purchased";
    }
}
