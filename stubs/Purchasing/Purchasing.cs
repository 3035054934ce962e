// Stands in for Unity IAP (UnityEngine.Purchasing): the store listener, configuration and product types that the payment managers use.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product i, PurchaseFailureReason p);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
		void InitiatePurchase(string productId);
		void ConfirmPendingPurchase(Product product);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T>();
	}

	public interface IAppleExtensions
	{
		void RestoreTransactions(Action<bool> callback);
	}

	public class StandardPurchasingModule
	{
		StandardPurchasingModule()
		{
		}

		public static StandardPurchasingModule Instance()
		{
			return new StandardPurchasingModule();
		}
	}

	public class ConfigurationBuilder
	{
		internal readonly List<Product> products = new List<Product>();

		ConfigurationBuilder()
		{
		}

		public static ConfigurationBuilder Instance(StandardPurchasingModule module)
		{
			return new ConfigurationBuilder();
		}

		/// <summary>
		/// Type and store ids are dropped, unlike in Unity IAP, which keeps them in the product's
		/// definition.
		/// </summary>
		public void AddProduct(string id, ProductType type, IDs storeIDs)
		{
			products.Add(new Product(id));
		}
	}

	public enum ProductType
	{
		Consumable,
		Subscription
	}

	/// <summary>
	/// Store-specific product ids: { "store id", "store name" }.
	/// </summary>
	public class IDs : Dictionary<string, string>
	{
	}

	public static class UnityPurchasing
	{
		/// <summary>
		/// Reports the builder's products to the listener at once, through a store where no
		/// purchase is paid (see StandInStore).
		/// </summary>
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			StandInStore.Controller store = new StandInStore.Controller(listener, builder.products);
			listener.OnInitialized(store, store);
		}
	}

	public class Product
	{
		internal Product(string id)
		{
			definition = new ProductDefinition { id = id };
			// Metadata is made up here: the title is the id, the price is zero and the currency
			// code is empty, where Unity IAP fills them from the store.
			metadata = new ProductMetadata { localizedTitle = id, isoCurrencyCode = string.Empty };
		}

		public ProductDefinition definition { get; private set; }
		public ProductMetadata metadata { get; private set; }
		public string receipt { get; internal set; }
		public string transactionID { get; internal set; }

		public bool hasReceipt
		{
			// An empty receipt counts as a receipt here, while Unity IAP's hasReceipt is false for
			// null or empty.
			get { return receipt != null; }
		}
	}

	public class ProductDefinition
	{
		public string id { get; internal set; }
	}

	public class ProductMetadata
	{
		public decimal localizedPrice { get; internal set; }
		public string isoCurrencyCode { get; internal set; }
		public string localizedTitle { get; internal set; }
	}

	public class ProductCollection
	{
		internal ProductCollection(Product[] all)
		{
			this.all = all;
		}

		public Product[] all { get; private set; }

		/// <summary>
		/// Null when no product has this id.
		/// </summary>
		public Product WithID(string id)
		{
			return Array.Find(all, p => p.definition.id == id);
		}
	}

	public class PurchaseEventArgs
	{
		internal PurchaseEventArgs(Product purchasedProduct)
		{
			this.purchasedProduct = purchasedProduct;
		}

		public Product purchasedProduct { get; private set; }
	}

	public enum PurchaseProcessingResult
	{
		Complete
	}

	public enum PurchaseFailureReason
	{
		PurchasingUnavailable
	}

	public enum InitializationFailureReason
	{
		PurchasingUnavailable
	}
}
