using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

/// <summary>
/// Holds the banner, interstitial and rewarded video objects in statics so that game code can show,
/// hide and load them without holding a reference.
/// </summary>
public class AdManger : MonoBehaviour {

    public static AdManger Instance { set; get; }
    public static BannerView bannerView;
    public static InterstitialAd interstitial;    
    public static RewardBasedVideoAd rewardBasedVideo;

    public void ShowBanner()
    {
        bannerView.Show();
    }

    // Use this for initialization
    void Start () {

        // Banner
        string BannerAdId = "YOUR_BANNER_AD_UNIT_ID";
        // The banner is created, loaded and shown in Start, so anything that calls bannerView
        // before this runs gets null.
        bannerView = new BannerView(BannerAdId, AdSize.SmartBanner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
        bannerView.Show();

        // Interstiall
        string IntAdId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        // Its ad is loaded later by InterstitialLoadAds, which takes a new one for each load.
        interstitial = new InterstitialAd(IntAdId);

        
        rewardBasedVideo = RewardBasedVideoAd.Instance;
    }

    public static void InterstitialLoadAds()
    {
        // An interstitial is single-use: once shown, it can't load again.
        interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }
    /// <summary>
    /// The rewarded video takes its ad unit id at load time, not at construction.
    /// </summary>
    public static void VideoLoadAds()
    {
        string RewardBasedVideoAdId = "YOUR_REWARDED_VIDEO_AD_UNIT_ID";
        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, RewardBasedVideoAdId);
    }
   
}
