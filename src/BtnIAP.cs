/*
 * Purchase button that removes itself in the QuataNex edition; clicking buys its product and logs
 * an analytics event.
 */
using UnityEngine;

public class BtnIAP : MonoBehaviour {
	public IAP_PRODUCT productID;
	

	// Use this for initialization
	void Start () {
		if(AD.adVersion == Version.QuataNex)
		{
			Destroy(gameObject);
		}
	}
	
	void OnClick()
	{
		IAPManager.Instance.DoBuy(productID);
		GA.API.Design.NewEvent ("IAP:Click Button" + ((int)productID).ToString());
	}
}
