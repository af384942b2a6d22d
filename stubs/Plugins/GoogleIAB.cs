// Stands in for Prime31's Google In-App Billing plugin (GoogleIAB, GoogleIABManager, GooglePurchase, GoogleSkuInfo).
// Plain stand-in: answers at once, records every call in GoogleIAB.calls, keeps the owned purchases.
// It answers UNPAID: a purchase fails, unless test code sets GoogleIAB.testPaid.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoogleIAB
{
	public static List<string> calls = new List<string>();
	public static List<GooglePurchase> owned = new List<GooglePurchase>();
	// Set only from test code: purchases then succeed as if paid.
	public static bool testPaid = false;
	static int orders;

	public static void init(string publicKey)
	{
		calls.Add("init");
		GoogleIABManager.supported();
	}

	public static void queryInventory(string[] skus)
	{
		calls.Add("queryInventory:" + string.Join(",", skus));
		List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
		// Every SKU gets the fixed price "$0.99" in this stub, whereas the real plugin reports
		// each product's price from the Play Store.
		foreach (string sku in skus)
			infos.Add(new GoogleSkuInfo { productId = sku, price = "$0.99" });
		GoogleIABManager.inventory(new List<GooglePurchase>(owned), infos);
	}

	public static void purchaseProduct(string sku)
	{
		calls.Add("purchaseProduct:" + sku);
		if (!testPaid)
		{
			calls.Add("purchaseFailed:" + sku + " (not paid)");
			GoogleIABManager.purchaseFailed("User canceled. (not paid)", 1);
			return;
		}
		// The order id is made up here from a counter, whereas the real plugin returns the order
		// id that Google Play issues.
		GooglePurchase p = new GooglePurchase { productId = sku, orderId = "GPA.0000-" + (++orders) };
		owned.Add(p);
		calls.Add("purchased:" + sku);
		GoogleIABManager.purchased(p);
	}

	public static void consumeProduct(string sku)
	{
		calls.Add("consumeProduct:" + sku);
		GooglePurchase p = owned.Find(o => o.productId == sku);
		if (p == null)
		{
			GoogleIABManager.consumeFailed("Item not owned: " + sku);
			return;
		}
		owned.Remove(p);
		GoogleIABManager.consumed(p);
	}
}

public class GoogleIABManager : MonoBehaviour
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	internal static void supported() { billingSupportedEvent?.Invoke(); }
	internal static void inventory(List<GooglePurchase> p, List<GoogleSkuInfo> s) { queryInventorySucceededEvent?.Invoke(p, s); }
	internal static void purchased(GooglePurchase p) { purchaseSucceededEvent?.Invoke(p); }
	internal static void purchaseFailed(string error, int response) { purchaseFailedEvent?.Invoke(error, response); }
	internal static void consumed(GooglePurchase p) { consumePurchaseSucceededEvent?.Invoke(p); }
	internal static void consumeFailed(string error) { consumePurchaseFailedEvent?.Invoke(error); }
}

public class GooglePurchase
{
	public string productId { get; set; }
	public string orderId { get; set; }
}

public class GoogleSkuInfo
{
	public string productId { get; set; }
	public string price { get; set; }
}
