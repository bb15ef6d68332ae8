// Stand-in for Unity IAP (UnityEngine.Purchasing), the billing store: no store here, so every
// purchase fails unpaid. Only a test's own call sets TestPays, and then the purchase is processed.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable }
	public enum PurchaseProcessingResult { Complete, Pending }
	public enum PurchaseFailureReason { PurchasingUnavailable }
	public enum InitializationFailureReason { PurchasingUnavailable }

	public class ProductDefinition
	{
		public string id;
		public ProductType type;
	}

	public class Product
	{
		public ProductDefinition definition;
	}

	public class PurchaseEventArgs
	{
		public Product purchasedProduct;
	}

	public interface IExtensionProvider { }

	public interface IStoreController
	{
		void InitiatePurchase (string productId);
	}

	public interface IStoreListener
	{
		void OnInitialized (IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed (InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs e);
		void OnPurchaseFailed (Product product, PurchaseFailureReason reason);
	}

	public class StandardPurchasingModule
	{
		public static StandardPurchasingModule Instance () { return new StandardPurchasingModule (); }
	}

	public class ConfigurationBuilder
	{
		internal readonly Dictionary<string, Product> products = new Dictionary<string, Product> ();

		public static ConfigurationBuilder Instance (StandardPurchasingModule module) { return new ConfigurationBuilder (); }

		public ConfigurationBuilder AddProduct (string id, ProductType type)
		{
			products[id] = new Product { definition = new ProductDefinition { id = id, type = type } };
			return this;
		}
	}

	public static class UnityPurchasing
	{
		// Set only by a test: the store answers unpaid unless it is true.
		public static bool TestPays;

		public static void Initialize (IStoreListener listener, ConfigurationBuilder builder)
		{
			Store store = new Store (listener, builder.products);
			// Initialization succeeds at once with no store, where Unity IAP contacts the
			// platform's store first.
			listener.OnInitialized (store, store);
		}

		class Store : IStoreController, IExtensionProvider
		{
			readonly IStoreListener listener;
			readonly Dictionary<string, Product> products;

			public Store (IStoreListener listener, Dictionary<string, Product> products)
			{
				this.listener = listener;
				this.products = products;
			}

			public void InitiatePurchase (string productId)
			{
				Product product = products[productId];
				// Unity IAP sends the purchase to a real store. Here it succeeds only when a test
				// has set TestPays; otherwise OnPurchaseFailed is called at once.
				if (TestPays) {
					listener.ProcessPurchase (new PurchaseEventArgs { purchasedProduct = product });
				} else {
					listener.OnPurchaseFailed (product, PurchaseFailureReason.PurchasingUnavailable);
				}
			}
		}
	}
}
