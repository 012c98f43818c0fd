// Stand-in for the OneSignal push-notification plug-in: prints what it is asked; no
// notification arrives here.
using System.Collections.Generic;
using UnityEngine;

public static class OneSignal
{
	public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);

	public static void Init(string appId, string googleProjectNumber, NotificationReceived received) { Debug.Log("[OneSignal] init"); }
}
