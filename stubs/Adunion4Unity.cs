// Stand-in for the Adunion banner plug-in of the LeTang edition: prints what it is asked.
using UnityEngine;

public class Adunion4Unity
{
	public static readonly Adunion4Unity Instance = new Adunion4Unity();

	public void preloadBannerAd() { Debug.Log("[Adunion] preload banner"); }

	public void showBannerAd(int position) { Debug.Log("[Adunion] show banner " + position); }
}
