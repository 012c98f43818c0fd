/*
 * On Awake, and only for the Amazon ad version, initializes AdMob and stores 0 under the HideAdmob
 * and ShowFirstAD PlayerPrefs keys; for any other version it does nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class InitializeAmazon : MonoBehaviour
{
	private static readonly Dictionary<string, string> appIds = new Dictionary<string, string>
	{
		{
			"Android",
			"YOUR_AMAZON_ANDROID_APP_ID"
		}
	};

	private void Awake()
	{
		if (AD.adVersion == Version.Amazon)
		{
			AdMobAndroid.init("YOUR_AMAZON_ADMOB_AD_UNIT_ID");
			print("Initialize Admob");
			print("Initialize Chartboost");
			PlayerPrefs.SetInt("HideAdmob", 0);
			PlayerPrefs.SetInt("ShowFirstAD", 0);
		}
	}
}
