/*
 * While enabled, listens for a Twitter login and for a finished text prompt; either one grants 100
 * coins, shows an alert and plays a sound.
 */
using UnityEngine;
using Prime31;

public class Twitter : MonoBehaviour {
	
	
	void OnEnable(){
		print ("setting up twitter");
		TwitterManager.loginSucceededEvent += TwitterLoginHandle;
		EtceteraAndroidManager.promptFinishedWithTextEvent += PostTweet;
	}
	
	/// <summary>
	/// Unsubscribing mirrors OnEnable, so handlers don't stack up over repeated enable cycles.
	/// </summary>
	void OnDisable(){
		TwitterManager.loginSucceededEvent -= TwitterLoginHandle;
		EtceteraAndroidManager.promptFinishedWithTextEvent -= PostTweet;
	}
	
	static void TwitterLoginHandle(string s){
		print ("________________________Twitter Login!________________________");
		print (s);
		// PostTweet does not read its text argument; this call only grants the coin reward.
		PostTweet("I'm playing Zombie Hell! The 3d zombie shooting game on Android for free. http://game.example/play");
	}
	
	static void PostTweet(string text){
		DataManager.AddCoin(100);
		EtceteraAndroid.showAlert("Get Free Coins", "You got 100 coins!", "OK");
		AudioController.Play("Buy_Coins");
	}
}
