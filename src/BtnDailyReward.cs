using UnityEngine;

public class BtnDailyReward : MonoBehaviour {
	/// <summary>
	/// Gives 100 coins once a calendar day; the day is remembered as yyyymmdd.
	/// </summary>
	void OnClick()
	{
		int today = System.DateTime.Today.Year * 10000 + System.DateTime.Today.Month * 100 + System.DateTime.Today.Day;
		if(PlayerPrefs.GetInt("DailyReward", 0) == today)
			return;
		PlayerPrefs.SetInt("DailyReward", today);
		DataManager.AddCoin(100);
		Prime31.EtceteraAndroid.showAlert("Get Free Coins", "You got 100 coins!", "OK");
		AudioController.Play("Buy_Coins");
	}
}
