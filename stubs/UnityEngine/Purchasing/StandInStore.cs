// Stand-in for the device's app store behind Unity IAP: every purchase is declined as unpaid unless a test's own call sets PayNextPurchase.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine.Purchasing
{
	internal static class StandInStore
	{
		/// <summary>Set only by a test: the next InitiatePurchase is paid (then it falls back to unpaid).</summary>
		internal static bool PayNextPurchase;

		// purchase data json -> its signature, for every receipt this store issued.
		private static readonly Dictionary<string, string> issued = new Dictionary<string, string>();

		private static readonly JsonSerializerOptions plain = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

		/// <summary>True when this store issued a receipt with this purchase data and signature.</summary>
		internal static bool IsIssued(string receiptJson, string signature)
		{
			string kept;
			return receiptJson != null && issued.TryGetValue(receiptJson, out kept) && kept == signature;
		}

		// A Google-Play-shaped receipt: {"Payload"} holding {"json","signature"}; the json names the product, its token makes it unique.
		private static string Issue(Product product)
		{
			string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
			string json = JsonSerializer.Serialize(new Dictionary<string, string> { { "productId", product.definition.id }, { "purchaseToken", token } }, plain);
			string signature = Convert.ToBase64String(RandomNumberGenerator.GetBytes(64));
			issued[json] = signature;
			string payload = JsonSerializer.Serialize(new Dictionary<string, string> { { "json", json }, { "signature", signature } }, plain);
			return JsonSerializer.Serialize(new Dictionary<string, string> { { "Payload", payload } }, plain);
		}

		internal sealed class Controller : IStoreController, IExtensionProvider, IAppleExtensions
		{
			private readonly IStoreListener listener;

			internal Controller(IStoreListener listener, ProductCollection products)
			{
				this.listener = listener;
				this.products = products;
			}

			public ProductCollection products { get; private set; }

			/// <summary>Answers on a later frame: ProcessPurchase with a receipt when paid, else OnPurchaseFailed.</summary>
			public void InitiatePurchase(Product product)
			{
				bool paid = PayNextPurchase;
				PayNextPurchase = false;
				PlayerLoop.RunNextFrame(() =>
				{
					if (!paid)
					{
						Debug.Log("Store: purchase of " + product.definition.id + " not paid");
						listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
						return;
					}
					product.receipt = Issue(product);
					listener.ProcessPurchase(new PurchaseEventArgs(product));
				});
			}

			public T GetExtension<T>()
			{
				return this is T extension ? extension : default(T);
			}

			// This store defers no purchase, so the listener is never called.
			public void RegisterPurchaseDeferredListener(Action<Product> callback)
			{
			}
		}
	}
}
