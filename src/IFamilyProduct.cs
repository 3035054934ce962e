/*
 * A named family of ICategoryProduct categories. Product calls take a category name first, then a
 * product index or name. Both Add methods return the family for chaining.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface IFamilyProduct{
		string Name {get;}
		IFamilyProduct AddCategory (ICategoryProduct category);
		ICategoryProduct FindCategory (string categoryName);
		List<string> GetCategoryNames();
		int CountCategories();
		IFamilyProduct AddProduct(string categoryName,IProduct product);
		IProduct GetProduct(string categoryName,int productIndex);
		int CountProducts(string categoryName);
		IProduct FindProduct (string categoryName,string productName);
		int GetProductIndex (string categoryName,string productName);
	}
}
