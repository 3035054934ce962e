/*
 * Builds a checkout id for a product by locating it in the product configuration and passing its
 * family, category and product names to a checkout id generator. The search walks every family and
 * category in the configuration's order.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class ProductCheckoutIdGenerator : IProductCheckoutIdGenerator
	{
		private const string SEPARATOR = "|";
		
		private IProductConfiguration prodConfig;
		private ICheckoutIdGenerator checkoutIdGenerator;
		
		public ProductCheckoutIdGenerator(IProductConfiguration prodConfig)
		{
			this.prodConfig = prodConfig;
			this.checkoutIdGenerator = new CheckoutIdGenerator();
		}
		
		public string GenerateCheckoutId(IProduct productInput)
		{
			List<string> familyNames = this.prodConfig.GetFamilyNames();
			
			foreach(string familyName in familyNames)
			{
				IFamilyProduct family = this.prodConfig.FindFamily(familyName);
				
				List<string> categoryNames = family.GetCategoryNames();
				
				foreach(string categoryName in categoryNames)
				{
					ICategoryProduct category = family.FindCategory(categoryName);
					
					for(int x=0; x<category.CountProducts(); x++)
					{
						// Matched by reference, not by name, so only the exact instance held by
						// the configuration is found, and the first family and category holding it
						// win.
						if(category.GetProduct(x) == productInput) {
							return this.GenerateId(family, category, productInput);
						}
					}
				}
			}
			
			// A product that no category holds yields an empty string.
			return string.Empty;
		}
		
		private string GenerateId(IFamilyProduct family, ICategoryProduct category, IProduct product)
		{
			return this.checkoutIdGenerator.GenerateCheckoutId(family.Name, category.Name, product.Name);
		}
	}
}
