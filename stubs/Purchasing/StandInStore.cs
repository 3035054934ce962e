// Stands in for the app stores behind Unity IAP: billing is unavailable, so a purchase always fails unless a test has paid for it.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public static class StandInStore
	{
		static readonly List<string> paidByTests = new List<string>();
		static readonly Dictionary<string, string> issuedReceipts = new Dictionary<string, string>();
		static int lastTransaction;

		/// <summary>
		/// FOR TESTS ONLY; nothing in the program may call it. The next purchase of this product id
		/// is paid: the listener gets ProcessPurchase with a receipt that CrossPlatformValidator
		/// accepts.
		/// </summary>
		public static void PayNextPurchaseForTest(string productId)
		{
			paidByTests.Add(productId);
		}

		/// <summary>
		/// A payment no purchase used ends with the run that made it.
		/// </summary>
		internal static void Reset()
		{
			paidByTests.Clear();
		}

		/// <summary>
		/// The purchase token of a receipt this store issued, or null.
		/// </summary>
		internal static string TokenOf(string receipt)
		{
			string token;
			return receipt != null && issuedReceipts.TryGetValue(receipt, out token) ? token : null;
		}

		internal sealed class Controller : IStoreController, IExtensionProvider, IAppleExtensions
		{
			readonly IStoreListener listener;

			internal Controller(IStoreListener listener, List<Product> products)
			{
				this.listener = listener;
				this.products = new ProductCollection(products.ToArray());
			}

			public ProductCollection products { get; private set; }

			/// <summary>
			/// Answers OnPurchaseFailed(PurchasingUnavailable); only a purchase paid by a test
			/// reaches ProcessPurchase.
			/// </summary>
			public void InitiatePurchase(Product product)
			{
				if (product == null || !paidByTests.Remove(product.definition.id))
				{
					listener.OnPurchaseFailed(product, PurchaseFailureReason.PurchasingUnavailable);
					return;
				}
				lastTransaction++;
				product.receipt = "stand-in-receipt-" + lastTransaction;
				product.transactionID = "stand-in-transaction-" + lastTransaction;
				issuedReceipts[product.receipt] = "stand-in-token-" + lastTransaction;
				listener.ProcessPurchase(new PurchaseEventArgs(product));
			}

			public void InitiatePurchase(string productId)
			{
				InitiatePurchase(products.WithID(productId));
			}

			public void ConfirmPendingPurchase(Product product)
			{
			}

			public T GetExtension<T>()
			{
				return this is T ? (T)(object)this : default(T);
			}

			/// <summary>
			/// Nothing was bought, so nothing is restored.
			/// </summary>
			public void RestoreTransactions(Action<bool> callback)
			{
				if (callback != null)
					callback(true);
			}
		}
	}
}
