/*
 * Holds the product catalog as families keyed by name, each with named categories of products. The
 * constructor builds a game family with two categories and an empty avatar family. No collectible
 * family is added here, so CollectibleFamily returns null unless AddFamily adds one. The update
 * and sort methods resolve family, category and product by name and do nothing when any step is
 * missing.
 */
using System;
using System.Collections.Generic;

namespace CoreNS
{
	public class ProductConfiguration : IProductConfiguration
	{
		public const string GAME_FAMILY_NAME = "game_family";
		public const string AVATAR_FAMILY_NAME = "avatar_family";
		public const string COLLECTIBLE_FAMILY_NAME = "collectible";
		
		/// <summary>
		/// Keyed by each family's own Name, which AddFamily keeps unique.
		/// </summary>
		private Dictionary<string, IFamilyProduct> families;
		
		public ProductConfiguration()
		{
			this.families = new Dictionary<string, IFamilyProduct>();
			
			this.InitializeGameFamily();
			this.InitializeAvatarFamily();
		}

		public IProductConfiguration AddFamily(IFamilyProduct family)
		{
			string familyName = family.Name;
			
			if(this.families.ContainsKey(familyName))
			{
				// A repeated family name throws and leaves the existing entry in place.
				throw new Exception("[ProductConfiguration] Family: " + familyName + " already exists");
			}
			
			this.families.Add(familyName, family);
			
			return this;
		}
		
		public IFamilyProduct FindFamily(string familyName)
		{	
			// The ContainsKey guard turns an unknown name into null instead of a
			// KeyNotFoundException.
			if(!this.families.ContainsKey(familyName))
			{
				return null;
			}
			
			return this.families[familyName];
		}

		/// <summary>
		/// Null for an unknown family or for an unknown category in a known family.
		/// </summary>
		public ICategoryProduct FindCategory(string familyName, string categoryName)
		{
			
			IFamilyProduct family = this.FindFamily(familyName);
			
			if(family == null)
			{
				return null;
			}
			
			return family.FindCategory(categoryName);
		}
		
		public void UpdateProductSaleAmount(string familyName, string categoryName, string productName, int saleAmount)
		{
			IProduct product = this.FindProduct(familyName, categoryName, productName);
			
			if(product == null)
			{
				return;
			}
			
			// An unknown family, category or product returns before this point, so nothing
			// changes; UpdateProductIsVip below follows the same path.
			product.UpdateSaleCost(saleAmount);
		}

		public void UpdateProductIsVip (string familyName, string categoryName, string productName, bool isVip)
		{
			IProduct product = this.FindProduct(familyName, categoryName, productName);
			
			if(product == null)
			{
				return;
			}
			
			product.UpdateIsVip(isVip);
		}
		
		public void SortProducts(string familyName, string categoryName, List<string> sortedProductNames)
		{
			ICategoryProduct category = this.FindCategory(familyName, categoryName);
			
			// An unknown family or category leaves the order untouched.
			if(category == null) {
				return;
			}
			
			category.SortProducts(sortedProductNames);
		}
		
		//////////////////////////
		// Getters
		//////////////////////////
		
		public IFamilyProduct GameFamily ()
		{
			return this.FindFamily(GAME_FAMILY_NAME);
		}
		
		public IFamilyProduct AvatarFamily ()
		{
			return this.FindFamily(AVATAR_FAMILY_NAME);
		}
		
		public IFamilyProduct CollectibleFamily ()
		{
			return this.FindFamily(COLLECTIBLE_FAMILY_NAME);
		}
		
		public List<string> GetFamilyNames()
		{
			// Builds a new list, so callers can change it without touching the dictionary.
			List<string> names = new List<string>();
			
			foreach (KeyValuePair<string, IFamilyProduct> entry in this.families)
			{
				names.Add(entry.Key);
			}
			
			return names;
		}
		
		private IProduct FindProduct(string familyName, string categoryName, string productName)
		{
			ICategoryProduct category = this.FindCategory(familyName, categoryName);

			if(category == null)
			{
				return null;
			}
			
			return category.FindProduct(productName);
		}
		
		//////////////////////////
		// Initializer
		//////////////////////////
		

		private void InitializeGameFamily()
		{
			IFamilyProduct gameFamily = new FamilyProduct(GAME_FAMILY_NAME);
			
			ICategoryProduct designCategory = new DesignCategory();
			ICategoryProduct secondaryDesignCategory = new SecondaryDesignCategory();
			
			// The two categories need distinct names, or AddCategory throws during construction.
			gameFamily.AddCategory(designCategory);
			gameFamily.AddCategory(secondaryDesignCategory);
			
			AddFamily(gameFamily);
		}

		private void InitializeAvatarFamily()
		{
			IFamilyProduct avatarFamily = new FamilyProduct(AVATAR_FAMILY_NAME);
			
			AddFamily(avatarFamily);
		}
	}
}
