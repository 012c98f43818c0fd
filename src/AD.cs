using System;
using AppodealAds.Unity.Api;
using UnityEngine;

public class AD : MonoBehaviour
{
	private static bool appsponsorWork = true;

	public static bool bannerShowed;

	public static Version adVersion = Version.LeTang;

	private static float intervalTime = 15f;

	private static float lastShowingTime = -16f;

	public static bool hideAdmob;

	public static bool removeAD;

	private int quittimer;

	private void Update()
	{
		if (ExitGame.timetoquit)
		{
			print("preparing to quit");
			this.quittimer++;
			if (this.quittimer > 5)
			{
				this.quittimer = 0;
				Application.Quit();
			}
		}
	}

	private void Awake()
	{
		print("setting up ads");
		AD.removeAD = PlayerPrefs.GetInt("RemoveAD", 0) != 0;
		if (DataManager.debugging)
		{
			PlayerPrefs.SetInt("RemoveAD", 0);
		}
		AD.CreateADBanner();
	}

	public static void ShowFullScreenAD()
	{
		print("show full screen ads");
		if (Time.realtimeSinceStartup - AD.lastShowingTime > AD.intervalTime && Application.platform == RuntimePlatform.Android && !AD.removeAD)
		{
			GA.API.Design.NewEvent("AD:ShowFullScreenAD");
#if !UNITY_IPHONE
			print("__________Show Full AD__________");
#endif
			if (AD.adVersion != Version.LeTang)
			{
				AD.ShowSecondFullScreenAD();
			}
			if (AD.adVersion == Version.LeTang)
			{
                AD.ShowSecondFullScreenAD();
			}
		}
	}

	public static void ShowFirstFullScreenAD()
	{
    }

	public static void ShowSecondFullScreenAD()
	{
		print("showing interstitial ads");
        Appodeal.show(1);
        GA.API.Design.NewEvent("ShowSecondFullScreenAD");
		AD.lastShowingTime = Time.realtimeSinceStartup;
#if !UNITY_IPHONE
        print("Show second full screen AD");
#endif
    }

	public static void CreateADBanner()
	{
		print("creating banner");
		if (!AD.removeAD)
		{
			if (AD.adVersion == Version.LeTang)
			{
				try
				{

                    print("preload banner");
                    Adunion4Unity.Instance.preloadBannerAd();
                    print("preloaded banner");
                }
				catch (Exception)
				{
				}
			}
			else
			{
				AdMobAndroid.createBanner(AdMobAndroidAd.BANNER, AdMobAdPlacement.TOP_CENTER);
			}
		}
	}

	public static void ShowADBanner()
	{
		print("showing banner");
		if (!AD.removeAD)
		{
			if (AD.adVersion == Version.LeTang)
			{
				try
				{
                    print("about to show banner");
					Adunion4Unity.Instance.showBannerAd(8);
					print("already show banner");

				}
				catch (Exception)
				{
				}
			}
			if (AD.adVersion != Version.LeTang)
			{
				AdMobAndroid.hideBanner(false);
			}
			AD.bannerShowed = true;
		}
	}

	public static void HideADBanner()
	{
		print("hiding banner");
		if (AD.bannerShowed)
		{
			if (AD.adVersion != Version.LeTang)
			{
				AdMobAndroid.hideBanner(true);
			}
			if (AD.adVersion == Version.LeTang)
			{
			}
			AD.bannerShowed = false;
		}
	}

	private void OnEnable()
	{
	}

	private void OnDisable()
	{
	}

	public void HandleDidFailToLoad(string message)
	{
		print("HandleDidFailToLoad event received with message:");
		print(message);
		GA.API.Design.NewEvent("AD:AppSponsor_Failed");
		AD.appsponsorWork = false;
	}

	public void HandleDidCacheInterstitial()
	{
		print("HandleDidCacheInterstitial event received");
		GA.API.Design.NewEvent("AD:AppSponsor_Successed");
		AD.appsponsorWork = true;
	}
}
