/*
 * Manages product state on top of the catalog taken from the application configuration. It marks
 * products bought from server data, activates products the session player may use, lists active
 * products and makes checkout ids. Dependencies are injected as properties, and Init must run
 * after injection because it reads the catalog from appConfig. Buy-status updates walk the family,
 * category and product DTOs by name, skip names the catalog doesn't know, then dispatch one update
 * event.
 */
using System;
using System.Collections.Generic;
using strange.framework.api;
using strange.extensions.injector.api;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class ProductManager : IProductManager
	{
		[Inject]
		public ApplicationConfiguration appConfig { get; set; }
		
		[Inject]
		public ISession session { get; set; }
		
		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }
		
		private IProductConfiguration prodConfig;
		private IProductCheckoutIdGenerator checkoutIdGenerator;
		
		public ProductManager()
		{
		
		}
		
		[PostConstruct]
		public void Init ()
		{
			// Until this runs, prodConfig and checkoutIdGenerator are null and every catalog
			// method would fail.
			this.prodConfig = appConfig.ProductConfiguration;
			this.checkoutIdGenerator = new ProductCheckoutIdGenerator(this.prodConfig);
		}

		public List<IProduct> FindProducts(string familyName, string categoryName)
		{
			List<IProduct> products = new List<IProduct>();			
			// An unknown family or category gives back the empty list created above.
			ICategoryProduct category = this.prodConfig.FindCategory(familyName, categoryName);
			
			if(category != null) {
				products = category.FindAll();
			}
			
			return products;
		}
		
		public void UpdateProductBuyStatus(List<FamilyProductDto> families)
		{

			foreach(FamilyProductDto familyDto in families)
			{
				this.UpdateFamilyBuyStatus(this.prodConfig.FindFamily(familyDto.name), familyDto);
			}
			
			// Dispatched once after all families are processed, even when none matched.
			this.dispatcher.Dispatch("PRODUCTS_STATUS_UPDATED");
		}

		public void UpdateProductActiveStatus(List<IProductIdentifier> productIdentifier)
		{	
			productIdentifier.ForEach(delegate(IProductIdentifier ident)
			{
				// Unknown products are skipped; a product that fails IsProductActivable is left as
				// it is, not deactivated.
				IProduct product = this.FindProduct(ident.FamilyName, ident.CategoryName, ident.ProductName);

				if(product == null) {
					return;
				}
				
				if(this.IsProductActivable(product)) {
					product.Activate();
				}

			});
			
		}
		
		public string GenerateCheckoutId(IProduct product)
		{
			return this.checkoutIdGenerator.GenerateCheckoutId(product);
		}
		
		
		/////////////////////////
		// API Helper
		/////////////////////////
		public List<IProduct> FindActiveProducts()
		{
			List<IProduct> products = new List<IProduct>();	
			
			List<string> familyNames = this.prodConfig.GetFamilyNames();
			
			familyNames.ForEach(delegate(string familyName) {
				
				// Every family and category looked up here exists, since the names come from the
				// configuration itself.
				List<string> categoryNames = this.prodConfig.FindFamily(familyName).GetCategoryNames();
				
				categoryNames.ForEach(delegate(string categoryName) {
					ICategoryProduct category = this.prodConfig.FindCategory(familyName, categoryName);
					
					for(int x=0; x<category.CountProducts(); x++)
					{
						// Collects products whose active flag is set, walking families and
						// categories in their listed order.
						if(category.GetProduct(x).IsActived()) {
							products.Add(category.GetProduct(x));
						}
					}
				});
				
			});
			
			return products;
		}
		
		public void ResetAllBuyedProducts()
		{
			List<string> familyNames = this.prodConfig.GetFamilyNames();
			
			familyNames.ForEach(delegate(string familyName) {
				
				List<string> categoryNames = this.prodConfig.FindFamily(familyName).GetCategoryNames();
				
				categoryNames.ForEach(delegate(string categoryName) {
					ICategoryProduct category = this.prodConfig.FindCategory(familyName, categoryName);
					
					for(int x=0; x<category.CountProducts(); x++)
					{
						// Clears the bought flag only; active flags stay as they are.
						category.GetProduct(x).ResetBuyStatus();
					}
				});
				
			});
		}
		
		public bool IsProductActivable(IProduct product)
		{
			bool isFree = product.IsFree();
			bool isBuyed = product.IsBuyed();
			bool canBeActivatedBecauseVip = (product.IsVipProduct() && session.Player.IsVip()) || !product.IsVipProduct();
			bool canBeActivatedBecausePremium = session.Player.IsPremium();
			
			// Premium players and bought products pass regardless of VIP, while a free product
			// must also meet the VIP rule. A free VIP product is refused to a non-VIP, non-premium
			// player but allowed for a premium player.
			return (isFree && canBeActivatedBecauseVip) || isBuyed || canBeActivatedBecausePremium;
		}
		
		private IProduct FindProduct(string familyName, string categoryName, string productName)
		{
			// Goes through FindProducts, so an unknown family or category gives an empty list and
			// a null result.
			List<IProduct> products = this.FindProducts(familyName, categoryName);
			return products.Find(delegate(IProduct product) {
				return product.Name.Equals(productName);
			});
		}
		
		private void UpdateFamilyBuyStatus(IFamilyProduct family, FamilyProductDto familyDto)
		{
			if(family == null)
			{
				return;
			}

			foreach(CategoryProductDto categoryDto in familyDto.categories)
			{
				this.UpdateCategoryBuyStatus(family.FindCategory(categoryDto.name), categoryDto);
			}
		}
		
		private void UpdateCategoryBuyStatus(ICategoryProduct category, CategoryProductDto categoryDto)
		{
			if(category == null)
			{
				return;
			}
			
			foreach(ProductDto productDto in categoryDto.products)
			{
				int currentStock = productDto.stock;
				
				this.UpdateProductBuyStatus(category.FindProduct(productDto.name), currentStock);
			}
		}
		
		private void UpdateProductBuyStatus(IProduct product, int stock)
		{
			if(product == null)
			{
				return;
			}
			
			// Every product named in the DTO is marked bought, whatever its stock; for products
			// built on AbstractNotStockableProduct, SetStock does nothing.
			product.SetAsBuyed();
			product.SetStock(stock);
		}
	}
}
