using UnityEngine;

/// <summary>
/// The coin packs, in the order of StoreKit's product IDs.
/// </summary>
public enum IAP_PRODUCT
{
	COINS_400,
	COINS_1500,
	COINS_5000
}

/// <summary>
/// Asks the edition's store for a coin pack; the answer comes back through StoreKit.
/// </summary>
public class IAPManager : MonoBehaviour {
	public static IAPManager Instance;

	void Awake()
	{
		Instance = this;
	}

	public void DoBuy(IAP_PRODUCT product)
	{
		string productID = StoreKit.productIDs[(int)product];
		if(AD.adVersion == Version.Amazon)
			AmazonIAP.initiatePurchaseRequest(productID);
		else
			IABAndroid.purchaseProduct(productID);
	}
}
