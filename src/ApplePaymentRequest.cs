/*
 * Holds a product name, receipt and transaction id for the Apple purchase and restore commands.
 * Each property carries an SfsConvert key.
 */
namespace CoreNS
{
	public class ApplePaymentRequest
	{
		/// <summary>
		/// Only the product's name is kept from product, and a null product throws
		/// NullReferenceException here.
		/// </summary>
		public ApplePaymentRequest (RealProduct product, string receipt, string transactionId)
		{
			this.ProductName = product.ProductName;
			this.Receipt = receipt;
			this.TransactionId = transactionId;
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
		public string TransactionId {
			get;
			set;
		}
	}
}
