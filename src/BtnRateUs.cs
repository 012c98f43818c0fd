/*
 * Removes its own object in Start. Its click handler grants 100 coins, records the rating in
 * PlayerPrefs and opens the store page for the current edition. One second later it shows an
 * alert, plays a sound and destroys the button.
 */
using UnityEngine;

public class BtnRateUs : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Destroy(gameObject);
	}

	void OnClick()
	{
		DataManager.AddCoin(100);
		PlayerPrefs.SetInt("Rated", 1);
		// Original and QuataNex share one listing; Amazon has its own.
		if(AD.adVersion == Version.Original || AD.adVersion == Version.QuataNex)
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.selnetixgames.zombiegame");
		if(AD.adVersion == Version.Amazon)
		Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=com.selnetixgames.zombiegame");
		Invoke("DoSuccess", 1f);
	}
	
	/// <summary>
	/// Destroying the object after the reward keeps the button from being pressed again.
	/// </summary>
	void DoSuccess()
	{
		Prime31.EtceteraAndroid.showAlert("Get Free Coins", "You got 100 coins!", "OK");
		AudioController.Play("Buy_Coins");
		Destroy(gameObject);
	}
}
