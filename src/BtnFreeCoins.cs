/*
 * Offers free coins through Tapjoy offers and AdColony rewarded videos, and removes itself in the
 * Amazon edition. Clicking opens the Tapjoy offer wall and asks for the point balance. The balance
 * arrives through an event, is added as coins, and nonzero amounts are then spent on Tapjoy.
 * Returning from pause asks for the balance again.
 */
using UnityEngine;

public class BtnFreeCoins : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(AD.adVersion == Version.Amazon)
		{
			Destroy(transform.gameObject);
		}
	}
	
	void OnClick()
	{
		TapjoyAndroid.showOffers();
		TapjoyAndroid.getTapPoints();	
		GA.API.Design.NewEvent ("Click:ClickFreeCoinTapjoy");
	}
	
	void OnEnable()
	{
		// Handlers are attached in OnEnable and detached in OnDisable, so a disabled or destroyed
		// button receives no callbacks.
		TapjoyAndroidManager.earnedTapPointsEvent += HandleTapjoyAndroidManagergetUpdatePointsEvent;
		AdColony.OnVideoFinished += OnVideoFinished;
		AdColony.OnV4VCResult += OnV4VCResult;
	}
	
	void OnDisable()
	{
		TapjoyAndroidManager.earnedTapPointsEvent -= HandleTapjoyAndroidManagergetUpdatePointsEvent;
		AdColony.OnVideoFinished -= OnVideoFinished;
		AdColony.OnV4VCResult -= OnV4VCResult;
	}

	void HandleTapjoyAndroidManagergetUpdatePointsEvent (string points)
	{
		// int.Parse throws if points is not a whole number; AddCoin runs even for zero, which adds
		// nothing.
		int rewardPoints = int.Parse(points);
		DataManager.AddCoin(rewardPoints);
		
		// Only a nonzero balance shows the alert, plays the sound and is spent back on Tapjoy.
		if(rewardPoints != 0)
		{
			Prime31.EtceteraAndroid.showAlert("Get Free Coins", "Congratulations! You have got  " + rewardPoints.ToString() + "  free coins.", "OK");
			TapjoyAndroid.spendTapPoints(rewardPoints);
			AudioController.Play("Buy_Coins");
		}
	}
	
	void OnVideoFinished(bool finished)
	{
		Debug.Log("On Video Finished");
	}
	
	void OnApplicationPause(bool pause)
	{
		TapjoyAndroid.getTapPoints();
	}
	
	/// <summary>
	/// AdColony reward callback: on success, adds the reported amount as coins and logs a business
	/// event; on failure, only logs a warning.
	/// </summary>
	void OnV4VCResult(bool success, string name, int amount)
	{
		if(success)
		{
			Debug.Log("V4VC SUCCESS: name = "+name+", amount = "+amount);
			DataManager.AddCoin(amount);
			Prime31.EtceteraAndroid.showAlert("Get Free Coins", "Congratulations! You have got  " + amount + "  free coins.", "OK");
			GA.API.Business.NewEvent("FreeCoin", "Adcolony", amount);
			AudioController.Play("Buy_Coins");
		}
		else
		{
			Debug.LogWarning("V4VC FAILED!");
		}
	}
}
