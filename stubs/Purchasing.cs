// Stand-in for the Unity IAP store (Unity Purchasing): plain, it prints each purchase and declines it unless a test approves.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		NonConsumable
	}

	public enum InitializationFailureReason
	{
	}

	public enum PurchaseFailureReason
	{
		PaymentDeclined
	}

	public enum PurchaseProcessingResult
	{
		Complete
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);

		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args);

		void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }

		void InitiatePurchase(Product product);
	}

	public interface IExtensionProvider
	{
	}

	public class ProductDefinition
	{
		internal ProductDefinition(string id)
		{
			this.id = id;
		}

		public string id { get; private set; }
	}

	public class Product
	{
		internal Product(string id)
		{
			definition = new ProductDefinition(id);
		}

		public ProductDefinition definition { get; private set; }

		public bool availableToPurchase
		{
			// Always true here; in Unity IAP it comes from the store's product data.
			get { return true; }
		}
	}

	public class ProductCollection
	{
		private List<Product> all;

		internal ProductCollection(List<Product> all)
		{
			this.all = all;
		}

		public Product WithID(string id)
		{
			foreach (Product product in all)
			{
				if (product.definition.id == id)
				{
					return product;
				}
			}
			return null;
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

	public class ConfigurationBuilder
	{
		internal List<Product> products = new List<Product>();

		private ConfigurationBuilder()
		{
		}

		public static ConfigurationBuilder Instance(StandardPurchasingModule module)
		{
			return new ConfigurationBuilder();
		}

		public void AddProduct(string id, ProductType type)
		{
			products.Add(new Product(id));
		}
	}

	public static class UnityPurchasing
	{
		// Test switch: when true, purchases are approved instead of declined as unpaid.
		public static bool ApprovePurchases;

		// The store is ready at once: the listener gets a controller holding the builder's products.
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			// Calls OnInitialized before returning; Unity IAP calls back later, once the store
			// replies, and may call OnInitializeFailed instead.
			listener.OnInitialized(new Controller(listener, builder.products), new Extensions());
		}

		private class Controller : IStoreController
		{
			private IStoreListener listener;

			public Controller(IStoreListener listener, List<Product> products)
			{
				this.listener = listener;
				this.products = new ProductCollection(products);
			}

			public ProductCollection products { get; private set; }

			/// <summary>
			/// Decides at once by the switch alone and ignores what ProcessPurchase returns; the
			/// real store replies later.
			/// </summary>
			public void InitiatePurchase(Product product)
			{
				if (ApprovePurchases)
				{
					Console.WriteLine("store: purchase of " + product.definition.id + " approved");
					listener.ProcessPurchase(new PurchaseEventArgs(product));
				}
				else
				{
					Console.WriteLine("store: purchase of " + product.definition.id + " declined (unpaid)");
					listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				}
			}
		}

		private class Extensions : IExtensionProvider
		{
		}
	}
}
