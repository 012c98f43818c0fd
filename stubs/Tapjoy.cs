// Stand-in for the Tapjoy offers plug-in. No offer wall opens here: it prints what it is
// asked and keeps a points balance, which starts at 0, since nothing is earned here.
using System;
using UnityEngine;

public static class TapjoyAndroid
{
	public static int points;

	public static void init(string appId, string secretKey) { Debug.Log("[Tapjoy] init"); }

	public static void showOffers() { Debug.Log("[Tapjoy] show offers"); }

	public static void getTapPoints() { TapjoyAndroidManager.earnedTapPoints(points.ToString()); }

	public static void spendTapPoints(int amount) { points -= amount; Debug.Log("[Tapjoy] spent " + amount); }
}

public static class TapjoyAndroidManager
{
	public static event Action<string> earnedTapPointsEvent;

	public static void earnedTapPoints(string amount) { if (earnedTapPointsEvent != null) earnedTapPointsEvent(amount); }
}
