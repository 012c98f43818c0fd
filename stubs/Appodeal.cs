// Stand-in for the Appodeal ads plug-in. No ad network is reached: it prints what it is asked,
// and an ad type counts as loaded once caching was asked for it.
using UnityEngine;

namespace AppodealAds.Unity.Api
{
	public static class Appodeal
	{
		static int cached;

		public static void confirm(int adTypes) { Debug.Log("[Appodeal] confirm " + adTypes); }

		public static void initialize(string appKey, int adTypes) { Debug.Log("[Appodeal] initialize " + adTypes); }

		public static void cache(int adTypes) { cached |= adTypes; Debug.Log("[Appodeal] cache " + adTypes); }

		public static bool isLoaded(int adTypes) { return (cached & adTypes) == adTypes; }

		public static void show(int adTypes) { Debug.Log("[Appodeal] show " + adTypes); }
	}
}

namespace AppodealAds.Unity.Common
{
	public interface IInterstitialAdListener
	{
		void onInterstitialLoaded();
		void onInterstitialFailedToLoad();
		void onInterstitialShown();
		void onInterstitialClosed();
		void onInterstitialClicked();
	}
}
