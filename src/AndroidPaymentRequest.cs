/*
 * Holds the four strings of a purchase sent through the Android path. SendAndroidPurchase passes
 * the object to sfsSerializer.Serialize, and each property carries its own SfsConvert key.
 */
namespace CoreNS
{
	public class AndroidPaymentRequest
	{
		/// <summary>
		/// Stores each argument as given, with no null or empty checks.
		/// </summary>
		public AndroidPaymentRequest (string productName, string receipt, string googleToken, string transactionID)
		{
			this.ProductName = productName;
			this.Receipt = receipt;
			this.GoogleToken = googleToken;
			this.TransactionID = transactionID;
		}

		[SfsConvert("a")]
		public string ProductName {
			get;
			set;
		}

		[SfsConvert("b")]
		public string Receipt {
			get;
			set;
		}

        [SfsConvert("c")]
        public string GoogleToken {
			get;
			set;
		}

        [SfsConvert("d")]
        public string TransactionID {
            get;
            set;
        }
    }
}
