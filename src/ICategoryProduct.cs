/*
 * A named product list reached by name or by index. AddProduct returns an ICategoryProduct for
 * chaining, and SortProducts takes product names in their wanted order.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public interface ICategoryProduct  {
		string Name {get;}
		ICategoryProduct AddProduct(IProduct product);
		IProduct FindProduct (string productName);
		IProduct GetProduct (int productIndex);
		int GetProductIndex (string productName);
		int CountProducts ();
		List<IProduct> FindAll ();
		void SortProducts (List<string> sortedProductNames);

	}
}
