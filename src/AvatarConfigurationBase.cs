/*
 * Abstract catalogue of avatar categories, products and color palettes, filled by subclasses
 * through the Define hooks. Init first fetches the avatar family from the injected appConfig, then
 * calls DefineCategories, DefineComponents and DefineColors in that order. That order matters
 * because AddCategory and AddComponent write into the family. Each added product also gets a man
 * position and a woman position in two dictionaries. Colors are kept in per-key lists in insertion
 * order, so callers address them by index.
 */
using System;using System.Collections.Generic;

namespace CoreNS {

	public abstract class AvatarConfigurationBase {

		public const string MAN = "man";
		public const string WOMAN = "woman";
		public const string BOTH = "both";

		private IFamilyProduct family;

		/// <summary>
		/// Maps each palette key to its colors in the order AddColor received them; list indexes
		/// are the positions callers use.
		/// </summary>
		private Dictionary<string, List<IAvatarColor>> colors = new Dictionary<string, List<IAvatarColor>>();
		/// <summary>
		/// Sort positions per product, keyed by the product instance and filled only by
		/// AddComponent.
		/// </summary>
		private Dictionary<IAvatarProduct, int> productManPosition = new Dictionary<IAvatarProduct, int>();
		private Dictionary<IAvatarProduct, int> productWomanPosition = new Dictionary<IAvatarProduct, int>();

		[Inject]
		public ApplicationConfiguration appConfig{ get; set; }

		public abstract void DefineCategories();
		public abstract void DefineComponents();
		public abstract void DefineColors();

		protected AvatarConfigurationBase() {}

		/// <summary>
		/// appConfig must be injected before this runs, and family must be set before the Define
		/// hooks because the Add methods forward to it.
		/// </summary>
		public void Init() {
			family = appConfig.ProductConfiguration.AvatarFamily ();
			DefineCategories ();
			DefineComponents ();
			DefineColors ();
		}

		public void BindFamily(IFamilyProduct family) {
			this.family = appConfig.ProductConfiguration.AvatarFamily ();
			DefineCategories ();
			DefineComponents ();
			DefineColors ();
		}

		/// <summary>
		/// Adds the category.
		/// </summary>
		/// <param name="type">Type (id).</param>
		/// <param name="IsManadatory">If set to <c>true</c> is manadotory.</param>
		public void AddCategory(string type, bool IsManadatory, string offsetConfiguration) {

			AvatarCategory avatarCategory = new AvatarCategory (type, IsManadatory, offsetConfiguration);
			family.AddCategory(avatarCategory);
		}

		/// <summary>
		/// Adds the component.
		/// </summary>
		/// <param name="type">Type.</param>
		/// <param name="id">Identifier.</param>
		/// <param name="isVipProduct">If set to <c>true</c> is a vip product.</param>
		/// <param name="sexAvailability">Sex.</param>
		public void AddComponent(string type, string id, bool isVipProduct, int cost, string sexAvailability) {
			AddComponent (type, id, isVipProduct, cost, sexAvailability, new List<string> (), -1);
		}

		public void AddComponent(string type, string id, bool isVipProduct, int cost, string sexAvailability, int womanPosition) {
			AddComponent (type, id, isVipProduct, cost, sexAvailability, new List<string> (), womanPosition);
		}

		public void AddComponent(string type, string id, bool isVipProduct, int cost, string sexAvailability, List<string> categoryIncompatibilies) {
			AddComponent (type, id, isVipProduct, cost, sexAvailability, categoryIncompatibilies, -1);
		}

		/// <summary>
		/// The product is added to the family first, so the man position is whatever
		/// CountComponents returns for the category right after this addition. A womanPosition of
		/// -1 means the woman position equals that same count; any other value is stored as given.
		/// </summary>
		public void AddComponent(string type, string id, bool isVipProduct, int cost, string sexAvailability, List<string> categoryIncompatibilies, int womanPosition) {

			if (MAN == sexAvailability) {
				sexAvailability = MAN;
			}
			if (WOMAN == sexAvailability) {
				sexAvailability = WOMAN;
			}
			if (BOTH == sexAvailability) {
				sexAvailability = BOTH;
			}
			IAvatarProduct avatarProduct = new AvatarProduct (type, id, isVipProduct, cost, sexAvailability, categoryIncompatibilies);

			family.AddProduct(type, avatarProduct);
			productManPosition.Add (avatarProduct, CountComponents (type));
			if (womanPosition == -1) {
				productWomanPosition.Add (avatarProduct, CountComponents (type));
			} else {
				productWomanPosition.Add (avatarProduct, womanPosition);
			}

		}

		/// <summary>
		/// The dictionary indexers throw KeyNotFoundException for a product that was not added
		/// through AddComponent.
		/// </summary>
		public int GetProductPosition(IAvatarProduct avatarProduct, ISex sex) {

			if (sex.IsMan ()) {
				return productManPosition [avatarProduct];
			}
			return productWomanPosition [avatarProduct];

		}

		/// <summary>
		/// Counts the components.
		/// </summary>
		/// <returns>The components.</returns>
		/// <param name="categoryName">Category name.</param>
		public int CountComponents(string categoryName) {
			return family.CountProducts (categoryName);
		}

		public List<string> GetCategoryNames () {
			return family.GetCategoryNames ();
		}

		/// <summary>
		/// Gets the component.
		/// </summary>
		/// <returns>The component.</returns>
		/// <param name="type">Type.</param>
		/// <param name="id">Identifier.</param>
		public IAvatarProduct GetComponent(string type, string id) {
			// The family's result is cast; a null result passes through as null.
			return (IAvatarProduct)family.FindProduct (type, id);
		}

		public IAvatarProduct GetComponent(string type, int index) {
			return (IAvatarProduct)family.GetProduct(type, index);
		}

		/// <summary>
		/// Throws KeyNotFoundException for a key that was never passed to AddColor.
		/// </summary>
		public List<IAvatarColor> GetColors(string type) {
			return colors [type];
		}

		/// <summary>
		/// Adds the color.
		/// </summary>
		/// <param name="type">Type.</param>
		/// <param name="color">Color.</param>
		public void AddColor(string type, IAvatarColor color) {
			// The list for a key is created when its first color arrives.
			if (!colors.ContainsKey (type)) {
				colors.Add (type, new List<IAvatarColor> ());
			}
			colors [type].Add (color);
		}

		/// <summary>
		/// Gets the category.
		/// </summary>
		/// <returns>The category.</returns>
		/// <param name="categoryName">Category name.</param>
		public IAvatarCategory FindCategory(string categoryName) {
			return (IAvatarCategory)family.FindCategory (categoryName);
		}

	}
}
