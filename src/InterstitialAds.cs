using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Standalone interstitial setup that logs each ad lifecycle event. Start requests its interstitial.
/// </summary>
public class InterstitialAds : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        RequestInterstitial();
    }


    private void RequestInterstitial()
    {
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        // This instance is local, so it stays separate from AdManger.interstitial. Showing it
        // would need a reference kept somewhere.
        InterstitialAd interstitial = new InterstitialAd(adUnitId);

            // Called when an ad request has successfully loaded.
        interstitial.OnAdLoaded += HandleOnAdLoaded;

        // Called when an ad request failed to load.
        interstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;

        // Called when an ad is shown.
        interstitial.OnAdOpening += HandleOnAdOpened;

        // Called when the ad is closed.
        interstitial.OnAdClosed += HandleOnAdClosed;

        // Called when the ad click caused the user to leave the application.
        interstitial.OnAdLeavingApplication += HandleOnAdLeftApplication;

        // Handlers are attached before LoadAd so that a load which finishes quickly still raises
        // OnAdLoaded or OnAdFailedToLoad here.
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }
    public void HandleOnAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received");
    }

    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleOnAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    public void HandleOnAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleOnAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }

}
