/*
 * Exposes the configured real products, looks one up by name, and starts payment for an order.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface IPaymentManager
	{
		#region PaymentConfigureble
		List<RealProduct> RealProducts { get; }
		#endregion

		RealProduct FindRealProductsByName (string productName);
		void InitPayment (IOrder order);
	}
}
