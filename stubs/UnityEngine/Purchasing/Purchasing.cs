// Stand-in for Unity IAP's API (UnityEngine.Purchasing), as UnityInApps uses it; StandInStore plays the store.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		Consumable = 0
	}

	public enum PurchaseProcessingResult
	{
		Complete = 0
	}

	public enum PurchaseFailureReason
	{
		PaymentDeclined = 3
	}

	public enum InitializationFailureReason
	{
		PurchasingUnavailable = 0,
		NoProductsAvailable = 1,
		AppNotKnown = 2
	}

	public class StandardPurchasingModule
	{
		private StandardPurchasingModule()
		{
		}

		public static StandardPurchasingModule Instance()
		{
			return new StandardPurchasingModule();
		}
	}

	public class ProductDefinition
	{
		internal ProductDefinition(string id)
		{
			this.id = id;
		}

		public string id { get; private set; }
	}

	public class ProductMetadata
	{
		internal ProductMetadata(string localizedTitle)
		{
			this.localizedTitle = localizedTitle;
			localizedDescription = string.Empty;
			isoCurrencyCode = string.Empty;
			localizedPriceString = string.Empty;
		}

		public string localizedTitle { get; private set; }
		public string localizedDescription { get; private set; }
		public string isoCurrencyCode { get; private set; }
		public decimal localizedPrice { get; private set; }
		public string localizedPriceString { get; private set; }
	}

	public class Product
	{
		internal Product(ProductDefinition definition)
		{
			this.definition = definition;
			// The title is the product id, the price is zero and the other strings are empty,
			// where Unity IAP fills metadata from the store.
			metadata = new ProductMetadata(definition.id);
		}

		public ProductDefinition definition { get; private set; }

		public ProductMetadata metadata { get; private set; }

		/// <summary>
		/// Always true here, where Unity IAP reports what the store says.
		/// </summary>
		public bool availableToPurchase { get { return true; } }

		public string receipt { get; internal set; }
	}

	public class ProductCollection
	{
		internal ProductCollection(Product[] products)
		{
			all = products;
		}

		public Product[] all { get; private set; }

		public Product WithID(string id)
		{
			return all.FirstOrDefault(product => product.definition.id == id);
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

	public interface IStoreController
	{
		ProductCollection products { get; }

		void InitiatePurchase(Product product);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T>();
	}

	public interface IAppleExtensions
	{
		void RegisterPurchaseDeferredListener(Action<Product> callback);
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);

		void OnInitializeFailed(InitializationFailureReason error);

		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);

		void OnPurchaseFailed(Product i, PurchaseFailureReason p);
	}

	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> Products = new List<ProductDefinition>();

		private ConfigurationBuilder()
		{
		}

		public static ConfigurationBuilder Instance(StandardPurchasingModule module)
		{
			// The module argument is ignored.
			return new ConfigurationBuilder();
		}

		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			if (!Products.Any(product => product.id == id))
			{
				// The product type is dropped here, where Unity IAP keeps it in the definition.
				Products.Add(new ProductDefinition(id));
			}
			return this;
		}
	}

	public static class UnityPurchasing
	{
		/// <summary>Answers on a later frame: OnInitialized with the configured products, or OnInitializeFailed when there are none.</summary>
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			Product[] products = builder.Products.Select(definition => new Product(definition)).ToArray();
			PlayerLoop.RunNextFrame(() =>
			{
				if (products.Length == 0)
				{
					listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
					return;
				}
				StandInStore.Controller store = new StandInStore.Controller(listener, new ProductCollection(products));
				listener.OnInitialized(store, store);
			});
		}
	}
}
