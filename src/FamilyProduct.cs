/*
 * Groups categories under a family name, kept in insertion order with unique names. Product
 * lookups and additions first resolve the category by exact name and then delegate to it. The
 * family and the category therefore work on the same product objects.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class FamilyProduct : IFamilyProduct
	{
		private List<ICategoryProduct> categories;
		
		private string _name;
		public string Name
		{
			get {return this._name;}
		}
		
		public FamilyProduct(string _name)
		{
			this._name = _name;
			this.categories = new List<ICategoryProduct>();
		}
		
		public IFamilyProduct AddCategory(ICategoryProduct category)
		{
			string categoryName = category.Name;
			
			// Name match is exact and case-sensitive; a second category with the same name throws
			// before anything is added.
			bool categoryFound = this.categories.Exists(delegate(ICategoryProduct categoryNode) {
				return categoryNode.Name.Equals(categoryName);
			});
			
			if(categoryFound)
			{
				throw new Exception("[FamilyProduct] Category: " + categoryName + " already exists on: " + this.Name);
			}
			
			this.categories.Add(category);
			
			return this;
		}
		
		public ICategoryProduct FindCategory(string categoryName)
		{
			return this.categories.Find(delegate(ICategoryProduct categoryNode) {
				return categoryNode.Name.Equals(categoryName);
			});
		}
		
		public List<string> GetCategoryNames()
		{
			List<string> names = new List<string>();
			
			foreach(ICategoryProduct category in this.categories)
			{
				names.Add(category.Name);
			}
			
			return names;
		}
		
		public int CountCategories ()
		{
			return this.categories.Count;
		}
		
		public IProduct FindProduct(string categoryName, string productName)
		{
			// The named category must exist; among the product methods here, only GetProductIndex
			// handles an unknown category.
			ICategoryProduct category = this.FindCategory(categoryName);
			return category.FindProduct(productName);
		}
		
		public IFamilyProduct AddProduct(string categoryName, IProduct product)
		{
			ICategoryProduct category = this.FindCategory(categoryName);
		
			// Checked here so the duplicate error names the category; the category's own
			// AddProduct would repeat the same check.
			if(this.FindProduct(categoryName, product.Name) != null) {
				throw new Exception("[FamilyProduct] Product: " + product.Name + " already exists on category : " + categoryName);
			}
			
			category.AddProduct(product);
			
			return this;
		}
		
		public IProduct GetProduct(string categoryName, int productIndex)
		{
			// Like FindProduct, this and CountProducts need categoryName to name an existing
			// category.
			return this.FindCategory(categoryName).GetProduct(productIndex);
		}
		
		public int CountProducts(string categoryName)
		{
			return this.FindCategory(categoryName).CountProducts();
		}

		public int GetProductIndex (string categoryName, string productName)
		{
			// -1 is also what List.FindIndex returns for a missing product, so callers see one
			// sentinel for an unknown category or product.
			int productIndex = -1;
			ICategoryProduct category = this.FindCategory(categoryName);
			
			if(category == null)
			{
				return productIndex;
			}
			
			return category.GetProductIndex(productName);
		}
	}
}
