// Stand-in for the AppLovin ads plug-in: prints what it is asked.
using UnityEngine;

public static class AppLovin
{
	public static void InitializeSdk() { Debug.Log("[AppLovin] initialize"); }

	public static void PreloadInterstitial() { Debug.Log("[AppLovin] preload interstitial"); }
}
