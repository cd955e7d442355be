// Stand-in for the Google Play billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo, Prime31.Utils). Nothing is paid here: every purchase fails, and the inventory
// holds only what a test's own call marked owned. Own code, written from its callers.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId;

	public override string ToString()
	{
		return productId;
	}
}

public class GoogleSkuInfo
{
	public string productId;

	public override string ToString()
	{
		return productId;
	}
}

public static class GoogleIABManager
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;

	internal static void PurchaseFailed(string error)
	{
		if (purchaseFailedEvent != null)
			purchaseFailedEvent(error);
	}

	internal static void InventoryFound(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		if (queryInventorySucceededEvent != null)
			queryInventorySucceededEvent(purchases, skus);
	}
}

public static class GoogleIAB
{
	/// <summary>Products owned on this device: only a test marks one.</summary>
	internal static readonly List<string> owned = new List<string>();

	public static void purchaseProduct(string sku)
	{
		Debug.Log("[billing] purchase " + sku + ": not paid");
		GoogleIABManager.PurchaseFailed("not paid");
	}

	public static void queryInventory(string[] skus)
	{
		Debug.Log("[billing] inventory of " + string.Join(", ", skus));
		List<GooglePurchase> purchases = new List<GooglePurchase>();
		List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
		foreach (string sku in skus)
		{
			infos.Add(new GoogleSkuInfo { productId = sku });
			if (owned.Contains(sku))
				purchases.Add(new GooglePurchase { productId = sku });
		}
		GoogleIABManager.InventoryFound(purchases, infos);
	}
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj)
		{
			Debug.Log(obj is IEnumerable ? "[" + string.Join(", ", (IEnumerable<object>)obj) + "]" : obj);
		}
	}
}
