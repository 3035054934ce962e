/*
 * Names a product by family, category and product name, and can be rebuilt from a checkout id.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class ProductIdentifier: IProductIdentifier
	{
		private string familyName;
		private string categoryName;
		private string productName;
		
		public ProductIdentifier (string familyName, string categoryName, string productName)
		{
			this.familyName = familyName;
			this.categoryName = categoryName;
			this.productName = productName;
		}
		
		public string FamilyName {
			get { return this.familyName; }
		}
	
		public string CategoryName {
			get { return this.categoryName; }
		}

		public string ProductName {
			get { return this.productName; }
		}
		
		public static ProductIdentifier CreateFromCheckoutId(string checkoutId)
		{
			ICheckoutIdGenerator idGenerator = new CheckoutIdGenerator();
			List<string> identifiers = idGenerator.ExtractIds(checkoutId);
			
			// Takes the first three extracted values as family, category and product, in that
			// order; a list with fewer than three entries makes the indexer throw.
			return new ProductIdentifier(identifiers[0], identifiers[1], identifiers[2]);
		}
	}
}
