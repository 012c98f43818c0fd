/*
 * On Awake, sets up Appodeal and then, depending on AD.adVersion, a different set of ad and
 * notification SDKs, and finally stores 1 under the FirstAD PlayerPrefs key. The LeTang version
 * preloads a banner and initializes InMobi, Tapjoy, AdColony, AppLovin and OneSignal. Any other
 * version initializes Tapjoy, AdMob and AdColony instead.
 */
using System;
using System.Collections.Generic;
using AppodealAds.Unity.Api;
using UnityEngine;

public class Initialize : MonoBehaviour
{
	private static readonly Dictionary<string, string> appIds = new Dictionary<string, string>
	{
		{
			"Android",
			"YOUR_ANDROID_APP_ID"
		},
		{
			"IOS",
			"YOUR_IOS_APP_ID"
		}
	};

	public static bool displayStartAd = true;

	private bool adLeTangShow;

	private void Awake()
	{
		// A missing key defaults to 1, so the flag is true unless ShowLeTangAD holds a value other
		// than 1.
		this.adLeTangShow = PlayerPrefs.GetInt("ShowLeTangAD", 1) == 1;
		string appKey = "YOUR_APPODEAL_APP_KEY";
		Appodeal.confirm(2);
		Appodeal.initialize(appKey, 3);
		Appodeal.cache(3);
        // AD declares LeTang as the default adVersion, so this branch runs unless that static
        // field is changed before Awake.
        if (AD.adVersion == Version.LeTang)
		{
            print("preload LT banner");
            Adunion4Unity.Instance.preloadBannerAd();
            print("preloaded LT banner");
            print("Initialize LeTang");
			InMobiAndroid.init("YOUR_INMOBI_APP_ID", new Dictionary<string, string>
			{
				{
					"age",
					"20"
				},
				{
					"gender",
					"GENDER_MALE"
				}
			});
			print("Initialize Inmobi");
			TapjoyAndroid.init("YOUR_TAPJOY_APP_ID_LT", "YOUR_TAPJOY_SECRET_KEY_LT");
			print("Initialize Tapjoy");
			print("Initialize Heyzap for LT");
			AdColony.Configure("v0.23", "YOUR_ADCOLONY_APP_ID", new string[] { "YOUR_ADCOLONY_ZONE_ID" });
			print("Initialize Adcolony");
			AppLovin.InitializeSdk();
			AppLovin.PreloadInterstitial();
			print("Initialize AppLovin");
			OneSignal.Init("YOUR_ONESIGNAL_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER", new OneSignal.NotificationReceived(Initialize.HandleNotification));
            PlayerPrefs.SetInt("FirstAD", 1);
        }
		else
		{
			TapjoyAndroid.init("YOUR_TAPJOY_APP_ID", "YOUR_TAPJOY_SECRET_KEY");
			print("Initialize Tapjoy");
			AdMobAndroid.init("YOUR_ADMOB_AD_UNIT_ID");
			print("Initialize Admob");
			print("Initialize Heyzap");
			AdColony.Configure("v0.23", "YOUR_ADCOLONY_APP_ID", new string[] { "YOUR_ADCOLONY_ZONE_ID" });
			print("Initialize Adcolony");
			PlayerPrefs.SetInt("FirstAD", 1);
		}
        // Runs after either branch, so FirstAD is 1 whenever Awake finishes.
        PlayerPrefs.SetInt("FirstAD", 1);
    }

	private static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive)
	{
	}

	private void Start()
	{
	}
}
