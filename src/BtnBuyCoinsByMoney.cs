using UnityEngine;

public class BtnBuyCoinsByMoney : MonoBehaviour {
	public string productID;
	
	void Start () 
	{
		if(AD.adVersion == Version.QuataNex)
		{
			Destroy(gameObject);
		}
	
	}
	
	/// <summary>
	/// QuataNex buttons are destroyed in Start, so only Original and Amazon reach here.
	/// </summary>
	void OnClick()
	{
		if(AD.adVersion == Version.Original)
		{
			IABAndroid.purchaseProduct(productID);
		}
		if(AD.adVersion == Version.Amazon)
		{
			AmazonIAP.initiatePurchaseRequest(productID);
		}
	}
}
