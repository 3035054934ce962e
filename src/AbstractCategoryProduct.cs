/*
 * Base for a named category that holds products in an ordered list, with product names kept unique
 * by AddProduct. FindProduct and GetProductIndex match names exactly and case-sensitively.
 * GetProduct reads by position. That position is insertion order until SortProducts reorders the
 * list in place.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public abstract class AbstractCategoryProduct : ICategoryProduct
	{
		abstract public string Name { get; }
		
		/// <summary>
		/// Shared with subclasses; its order is what GetProduct, GetProductIndex and FindAll
		/// expose.
		/// </summary>
		protected List<IProduct> products;
		
		protected AbstractCategoryProduct()
		{
			this.products = new List<IProduct>();
		}
		
		public virtual ICategoryProduct AddProduct(IProduct product)
		{
			string productName = product.Name;
			
			if(this.FindProduct(productName) != null)
			{
				throw new Exception("[CategoryProduct] Product: " + productName + " already exists on: " + this.Name);
			}

			this.products.Add(product);
			
			return this;
		}

		public IProduct FindProduct(string productName)
		{	
			return this.products.Find(delegate(IProduct product) {
				return product.Name.Equals(productName);
			});
		}
		
		public IProduct GetProduct(int productIndex)
		{
			// An index at or past the end yields null rather than throwing; with 3 products, index
			// 3 returns null.
			if(productIndex >= this.CountProducts())
			{
				return null;
			}
			
			return this.products[productIndex];
		}
		
		public int GetProductIndex(string productName)
		{
			return this.products.FindIndex(delegate(IProduct product) {
				return product.Name.Equals(productName);
			});
		}
		
		public int CountProducts()
		{
			return this.products.Count;
		}
		
		public List<IProduct> FindAll ()
		{
			// GetRange copies the list of references, so callers can change the result without
			// changing this category, though the products themselves are shared.
			return this.products.GetRange(0, this.products.Count);
		}
		
		public void SortProducts(List<string> sortedProductNames)
		{
			// Snapshot taken before Sort mutates the list, so each product's previous position
			// stays available to break ties.
			List<IProduct> saveProducts = this.products.GetRange(0, this.products.Count);
			
			this.products.Sort(
		            delegate(IProduct x, IProduct y)
		            {
		                int xOldIndex = saveProducts.IndexOf(x);
		                int yOldIndex = saveProducts.IndexOf(y);
						
						int xNewIndex = sortedProductNames.IndexOf(x.Name);
						int yNewIndex = sortedProductNames.IndexOf(y.Name);
						
						if(xNewIndex < 0) {
							xNewIndex = 99999999;
						}
						
						if(yNewIndex < 0) {
							yNewIndex = 99999999;
						}
						
						// Position in sortedProductNames comes first and the previous position
						// breaks ties; names [B, A] over old order [A, B] give A = 1000 and B = 1,
						// so B sorts first.
						int xScore = (xNewIndex *1000) + xOldIndex;
						int yScore = (yNewIndex *1000) + yOldIndex;
						
						if(xScore < yScore) {
							return -1;
						}
						else if(xScore > yScore) {
							return 1;
						}
						return 0;
		            });
		}
	}
}
