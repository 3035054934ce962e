/*
 * Describes an avatar item sold as a product. Cost and the VIP flag go into inherited fields, and
 * the id also serves as the name. The item records which sex may wear it and which categories it
 * cannot be combined with.
 */
using System.Collections.Generic;

namespace CoreNS
{
	public class AvatarProduct : AbstractNotStockableProduct, IAvatarProduct
	{
		/// <summary>
		/// sexAvailability is compared against these exact strings, and any other value makes both
		/// availability checks false.
		/// </summary>
		public const string MAN = "man";
		public const string WOMAN = "woman";
		public const string BOTH = "both";

		private string name;
		private string type;
		private string sexAvailability;

		private List<string> categoryIncompatibilies;

		public AvatarProduct(string type, string id, bool isVipProduct, int cost, string sexAvailability, List<string> categoryIncompatibilies)
		{
			this.isVipProduct = isVipProduct;
			this.cost = cost;
			this.name = id;
			this.type = type;
			this.sexAvailability = sexAvailability;
			// A null incompatibility list becomes an empty one, so Contains needs no null check
			// and every category counts as compatible.
			if (null != categoryIncompatibilies)
			{
				this.categoryIncompatibilies = categoryIncompatibilies;
			}
			else 
			{
				this.categoryIncompatibilies = new List<string> ();
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
		}

		/// <summary>
		/// Id and Name both return the id passed to the constructor.
		/// </summary>
		public string Id
		{
			get
			{
				return name;
			}
		}

		public string Type
		{
			get
			{
				return type;
			}
		}

		public bool IsManAvailable()
		{
			return (AvatarProduct.MAN == sexAvailability || AvatarProduct.BOTH == sexAvailability);
		}

		public bool IsWomanAvailable()
		{
			return (AvatarProduct.WOMAN == sexAvailability || AvatarProduct.BOTH == sexAvailability);
		}

		public bool IsCategoryCompatible(string category)
		{
			return !categoryIncompatibilies.Contains (category);
		}


		/// <summary>
		/// Returns the stored list itself, so a caller's edits change later IsCategoryCompatible
		/// results.
		/// </summary>
		public List<string> GetIncompatibleCategories(){

			return categoryIncompatibilies;
		}
	}
}
