/*
 * Product category named "secondary_design"; DesignManager passes this name to fetch secondary
 * designs, and the active lookups take the first product reporting IsActived.
 */
namespace CoreNS
{
	public class SecondaryDesignCategory : AbstractCategoryProduct, IDesignCategory
	{
		public const string NAME = "secondary_design";
		public SecondaryDesignCategory ()
		{
		}
		
		public override string Name
		{
			get 
			{
				return NAME;
			}
		}
		
		override public ICategoryProduct AddProduct(IProduct product)
		{
			base.AddProduct(product);
			
			return this;
		}
		
		public IDesign FindActiveDesign()
		{
			IProduct product = products.Find (delegate(IProduct productNode) {
				return productNode.IsActived ();
			});			
			
			// Null when no product is active or when the active one is not an IDesign.
			return product as IDesign;
		}
		
		public int GetActiveDesignIndex()
		{
			IProduct product = products.Find (delegate(IProduct productNode) {
				return productNode.IsActived ();
			});
			
			// Assumes an active product exists, since its Name is read directly.
			return GetProductIndex(product.Name);
		}
		
	}
}
