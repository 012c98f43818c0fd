// Stand-in for the AdColony video-ads plug-in: prints what it is asked. No video plays here;
// the native side's result comes through VideoFinished and V4VCResult.
using System;
using UnityEngine;

public static class AdColony
{
	public static event Action<bool> OnVideoFinished;
	public static event Action<bool, string, int> OnV4VCResult;

	public static void Configure(string appVersion, string appId, string[] zoneIds) { Debug.Log("[AdColony] configure"); }

	public static void VideoFinished(bool finished) { if (OnVideoFinished != null) OnVideoFinished(finished); }

	public static void V4VCResult(bool success, string name, int amount) { if (OnV4VCResult != null) OnV4VCResult(success, name, amount); }
}
