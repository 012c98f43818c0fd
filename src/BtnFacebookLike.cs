/*
 * On click, grants 100 coins, records the like in PlayerPrefs and opens a web page; one second
 * later it alerts, plays a sound and removes the button.
 */
using UnityEngine;

public class BtnFacebookLike : MonoBehaviour {
	void OnClick()
	{
		DataManager.AddCoin(100);
		PlayerPrefs.SetInt("FacebookLike", 1);
		Application.OpenURL("http://www.facebook.com/zombiehellld");
		Invoke("DoSuccess", 1f);
	}
	
	void DoSuccess()
	{
		Prime31.EtceteraAndroid.showAlert("Get Free Coins", "You got 100 coins!", "OK");
		AudioController.Play("Buy_Coins");
		Destroy(gameObject);
	}
}
