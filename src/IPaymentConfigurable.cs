/*
 * Supplies the list of real-money products that a payment component works with.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface IPaymentConfigurable
	{
		void SetRealProducts (List<RealProduct> realProducts);
	}
}
