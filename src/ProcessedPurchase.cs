/*
 * A purchase record kept in AndroidProcessedPurchaseRepository's serialised list.
 * AndroidPaymentManager fills every property, and transactionID is the key used for duplicate
 * checks and removal.
 */
namespace CoreNS
{
    public class ProcessedPurchase
    {
        public ProcessedPurchase()
        {
        }

        public string userId
        {
            get;
            set;
        }

        public string receipt
        {
            get;
            set;
        }

        public string purchaseToken
        {
            get;
            set;
        }

        public string transactionID
        {
            get;
            set;
        }

        public string paymentPlatform
        {
            get;
            set;
        }

        public string product
        {
            get;
            set;
        }
    }
}
