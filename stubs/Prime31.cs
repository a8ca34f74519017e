// Stand-in for the Prime31 Google Play billing plug-in. It answers unpaid: an inventory query
// finds no purchases and a purchase fails. Only a test's own call to
// GoogleIABManager.purchaseSucceeded makes a purchase go through.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
	}

	public class GoogleSkuInfo
	{
		public string productId;
	}

	public static class GoogleIAB
	{
		public static void init(string publicKey) { Debug.Log("GoogleIAB.init"); }

		public static void queryInventory(string[] skus)
		{
			List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
			foreach (string sku in skus) infos.Add(new GoogleSkuInfo { productId = sku });
			if (GoogleIABManager.queryInventorySucceededEvent != null) GoogleIABManager.queryInventorySucceededEvent(new List<GooglePurchase>(), infos);
		}

		public static void purchaseProduct(string sku, string developerPayload)
		{
			Debug.Log("GoogleIAB.purchaseProduct " + sku + ": unpaid");
			if (GoogleIABManager.purchaseFailedEvent != null) GoogleIABManager.purchaseFailedEvent("unpaid", 1);
		}
	}

	public class GoogleIABManager
	{
		public static Action<GooglePurchase> purchaseSucceededEvent;
		public static Action<string, int> purchaseFailedEvent;
		public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static Action<string> queryInventoryFailedEvent;

		/// <summary>For tests alone: a purchase of the product goes through.</summary>
		public static void purchaseSucceeded(string productId)
		{
			if (purchaseSucceededEvent != null) purchaseSucceededEvent(new GooglePurchase { productId = productId });
		}
	}

	public static class Utils
	{
		public static void logObject(object obj)
		{
			System.Collections.IEnumerable items = obj as System.Collections.IEnumerable;
			List<string> names = new List<string>();
			if (items != null) foreach (object item in items) names.Add(item is GoogleSkuInfo ? ((GoogleSkuInfo)item).productId : ((GooglePurchase)item).productId);
			Debug.Log("[" + string.Join(", ", names) + "]");
		}
	}
}
