// Stand-in for the Amazon in-app purchasing plug-in. Nothing is paid here: a purchase request
// is answered unpaid with the failed event. The store's other answers come through
// AmazonIAPManager's callbacks.
using System;
using UnityEngine;

public class AmazonReceipt
{
	public string sku;

	public override string ToString() { return "AmazonReceipt " + sku; }
}

public static class AmazonIAP
{
	public static void initiateItemDataRequest(string[] skus) { Debug.Log("[Amazon] item data " + string.Join(", ", skus)); }

	public static void initiatePurchaseRequest(string sku)
	{
		Debug.Log("[Amazon] purchase " + sku);
		AmazonIAPManager.purchaseFailed("unpaid");
	}
}

public static class AmazonIAPManager
{
	public static event Action<AmazonReceipt> purchaseSuccessfulEvent;
	public static event Action<string> purchaseFailedEvent;

	public static void purchaseSuccessful(AmazonReceipt receipt) { if (purchaseSuccessfulEvent != null) purchaseSuccessfulEvent(receipt); }

	public static void purchaseFailed(string reason) { if (purchaseFailedEvent != null) purchaseFailedEvent(reason); }
}
