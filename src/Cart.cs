/*
 * Sums what a list of products would cost to buy now. Bought products count as zero, and any other
 * product counts as its sale price when that is lower than its regular cost.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class Cart : ICart
	{

		private List<IProduct> products;

		public Cart(List<IProduct> products)
		{
			this.products = products;
		}

		/// <summary>
		/// Recomputed from the products on every read. For example, costs 100 with sale 80, plus 50
		/// already bought, give 80.
		/// </summary>
		public int Amount
		{
			get
			{
				return CalculateTotalRealCost();
			}
		}

		public List<IProduct> Products
		{
			get
			{
				return products;
			}
		}

		public bool RequiresVip()
		{
			foreach(IProduct product in products)
			{
				if(product.IsVipProduct())
				{
					return true;
				}
			}
			return false;
		}

		private int CalculateTotalRealCost()
		{
			int total = 0;
			foreach (IProduct product in products) 
			{
				total += CalculateProductRealCost(product);
			}

			return total;
		}

		private int CalculateProductRealCost(IProduct product)
		{
			if (product.IsBuyed())
			{
				return 0;
			}
			
			if (product.SaleCost() < product.Cost()) 
			{
				return product.SaleCost();
			}
	
			return product.Cost();
		}

		/// <summary>
		/// A List&lt;Derived&gt; cannot be passed as List&lt;IProduct&gt;, so this copies it into a
		/// new list holding the same product objects.
		/// </summary>
		public static Cart Create<T>(List<T> products) where T : IProduct
		{
			List<IProduct> items = new List<IProduct>();

			foreach(T product in products)
			{
				items.Add(product);
			}
			return new Cart(items);
		}
	}
	
}
