// Stand-in for the Google Play in-app billing plug-in. Nothing is paid here: a purchase request
// is answered unpaid with the failed event. The store's other answers come through
// IABAndroidManager's callbacks.
using System;
using UnityEngine;

public static class IABAndroid
{
	public static void purchaseProduct(string productId)
	{
		Debug.Log("[Google Play] purchase " + productId);
		IABAndroidManager.purchaseFailed(productId, "unpaid");
	}

	public static void stopBillingService() { Debug.Log("[Google Play] billing stopped"); }
}

public static class IABAndroidManager
{
	public static event Action<string, string> purchaseSucceededEvent;
	public static event Action<string, string> purchaseCancelledEvent;
	public static event Action<string, string> purchaseFailedEvent;

	public static void purchaseSucceeded(string productId, string payload) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(productId, payload); }

	public static void purchaseCancelled(string productId, string reason) { if (purchaseCancelledEvent != null) purchaseCancelledEvent(productId, reason); }

	public static void purchaseFailed(string productId, string reason) { if (purchaseFailedEvent != null) purchaseFailedEvent(productId, reason); }
}
