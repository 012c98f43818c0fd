// Stand-in for the AdMob Android plug-in: prints what it is asked.
using UnityEngine;

public enum AdMobAndroidAd { BANNER }

public enum AdMobAdPlacement { TOP_CENTER }

public static class AdMobAndroid
{
	public static void init(string publisherId) { Debug.Log("[AdMob] init"); }

	public static void createBanner(AdMobAndroidAd type, AdMobAdPlacement placement) { Debug.Log("[AdMob] create " + type + " " + placement); }

	public static void hideBanner(bool shouldHide) { Debug.Log("[AdMob] hide banner " + shouldHide); }
}
