/*
 * Organises the product catalog as families that contain categories, which contain named products.
 * AddFamily returns the configuration itself, so several additions can be chained. Lookups, sale
 * amount and VIP updates, and sorting all address items by family, category and product names.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface IProductConfiguration
	{
		IProductConfiguration AddFamily(IFamilyProduct family);
		IFamilyProduct FindFamily (string familyName);
		ICategoryProduct FindCategory (string familyName, string categoryName);
		void UpdateProductSaleAmount (string familyName, string categoryName, string productName, int saleAmount);
		void UpdateProductIsVip (string familyName, string categoryName, string productName, bool isVip);
		void SortProducts (string familyName, string categoryName, List<string> sortedProductNames);
		/// <summary>
		/// GameFamily and AvatarFamily return two specific families directly, without a name
		/// lookup.
		/// </summary>
		IFamilyProduct GameFamily ();
		IFamilyProduct AvatarFamily ();
		List<string> GetFamilyNames ();
	}
}
