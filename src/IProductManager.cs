/*
 * Finds products by family and category, or by active state. It updates bought status from family
 * DTOs and active status from product identifiers. It also generates checkout ids, checks whether
 * a product can be activated, and resets every bought flag.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface IProductManager
	{
		List<IProduct>FindProducts (string familyName, string categoryName);
		void UpdateProductBuyStatus (List<FamilyProductDto> families);
		void UpdateProductActiveStatus (List<IProductIdentifier> productIdentifier);
		string GenerateCheckoutId (IProduct product);
		List<IProduct> FindActiveProducts ();
		bool IsProductActivable (IProduct product);
		void ResetAllBuyedProducts ();
	}
}
