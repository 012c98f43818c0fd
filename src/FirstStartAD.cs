/*
 * Shows one interstitial ad at startup: each frame checks the shared Initialize flag and whether
 * Appodeal has an interstitial loaded, then shows it and clears the flag.
 */
using UnityEngine;
using UnityEngine.UI;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class FirstStartAD : MonoBehaviour, IInterstitialAdListener
{
    /// <summary>
    /// Ad type passed to both the loaded check and the show call.
    /// </summary>
    private const int InterstitialAdType = 1;

    // Use this for initialization
    void Start()
    {

    }
    public void onInterstitialFailedToLoad()
    {
    }
    public void onInterstitialClosed()
    {
    }
    public void onInterstitialClicked()
    {
    }
    public void onInterstitialShown()
    {
    }
    public void onInterstitialLoaded()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Initialize.displayStartAd && Appodeal.isLoaded(InterstitialAdType))
        {
            print("very beginning ad one time");
            Appodeal.show(InterstitialAdType);
            // Clearing the flag stops later frames from showing it again; until an ad loads, the
            // check simply repeats.
            Initialize.displayStartAd = false;
        }
    }
}
