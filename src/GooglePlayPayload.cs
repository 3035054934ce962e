/*
 * Holds the fields of a Google Play purchase. Receipt.GooglePlayPayload fills it by deserialising
 * the json string inside Payload, and AndroidPaymentManager reads only purchaseToken from it.
 */
namespace CoreNS
{
    public class GooglePlayPayload
    {
        public GooglePlayPayload()
        {
        }

        public string orderId
        {
            get;
            set;
        }

        public string packageName
        {
            get;
            set;
        }

        public string productId
        {
            get;
            set;
        }

        public long purchaseTime
        {
            get;
            set;
        }

        public int purchaseState
        {
            get;
            set;
        }

        /// <summary>
        /// This token is what ValidateProductOnServer sends to the server.
        /// </summary>
        public string purchaseToken
        {
            get;
            set;
        }

        public bool autoRenewing
        {
            get;
            set;
        }

        
    }
}
