/*
 * On click, buys one bullet through DataManager.
 */
using UnityEngine;

public class BtnBuyBullet : MonoBehaviour {

	void OnClick()
	{
		DataManager.BuyBullet(1);
	}
}
