/*
 * On click, buys one grenade through DataManager.
 */
using UnityEngine;

public class BtnBuyGrenade : MonoBehaviour {

	void OnClick()
	{
		DataManager.BuyGrenade(1);
	}
}
