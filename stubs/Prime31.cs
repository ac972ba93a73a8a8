// Stand-in for the Prime31 Google billing plugin (Prime31.GoogleIAB, and the game's
// GoogleIABEventListener flag). Every purchase answers as not paid: nothing is reported and nothing
// is granted. Only a host's own call, GoogleIAB.succeedNextPurchase(), makes the next purchase
// succeed; it is then reported through purchaseSucceededEvent, as the plugin reports a paid purchase.
// A price query (queryInventory) is answered from a product table that only a host fills; empty, it
// answers with no products. No price is made up here.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prime31
{
	public static class GoogleIAB
	{
		static bool payNext;

		/// <summary>A paid purchase, by product id.</summary>
		public static event Action<string> purchaseSucceededEvent;

		/// <summary>The products billing knows of the ones asked for, with their prices.</summary>
		public static event Action<List<GoogleSkuInfo>> queryInventorySucceededEvent;

		/// <summary>Host table: the store's price string by product id.</summary>
		public static readonly Dictionary<string, string> products = new Dictionary<string, string>();

		/// <summary>Host record: each product id asked for, paid or not.</summary>
		public static readonly List<string> purchases = new List<string>();

		/// <summary>Host call: the next purchase is paid.</summary>
		public static void succeedNextPurchase() { payNext = true; }

		/// <summary>Host call: forgets the record, the product table, a pending paid purchase and the already-owned flag.</summary>
		public static void Reset()
		{
			payNext = false;
			purchases.Clear();
			products.Clear();
			GoogleIABEventListener.isTransactionAlreadyDone = false;
		}

		public static void purchaseProduct(string sku, string developerPayload)
		{
			purchases.Add(sku);
			if (!payNext) return;
			payNext = false;
			purchaseSucceededEvent?.Invoke(sku);
		}

		public static void queryInventory(string[] skus) =>
			queryInventorySucceededEvent?.Invoke(skus.Where(products.ContainsKey)
				.Select(id => new GoogleSkuInfo { productId = id, price = products[id] }).ToList());

		// No subscriptions here.
		public static bool areSubscriptionsSupported() => false;
	}

	public class GoogleSkuInfo
	{
		public string productId, price;
	}

	public static class GoogleIABEventListener
	{
		/// <summary>Raised when billing says the item is already owned; a host may set it.</summary>
		public static bool isTransactionAlreadyDone;
	}
}
