// Stand-in for the Google Mobile Ads plugin: no ad server is reached. Each call only prints what it
// did; an interstitial counts as loaded as soon as it is asked to load, and once shown it loads no more.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition
    {
        Bottom
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            Console.WriteLine("Banner created: " + adUnitId);
        }

        public void LoadAd(AdRequest request)
        {
            Console.WriteLine("Banner loaded");
        }

        public void Show()
        {
            Console.WriteLine("Banner shown");
        }

        public void Hide()
        {
            Console.WriteLine("Banner hidden");
        }
    }

    public class InterstitialAd
    {
        bool loaded;
        bool shown;

#pragma warning disable 67 // raised only by a real ad server
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore 67

        public InterstitialAd(string adUnitId)
        {
        }

        /// <summary>
        /// The plugin loads over the network and can fail. Here loading always succeeds unless the
        /// ad was shown, and OnAdLoaded fires inside this call.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            if (shown)
            {
                Console.WriteLine("Interstitial already shown: it can't load again");
                return;
            }
            loaded = true;
            Console.WriteLine("Interstitial loaded");
            if (OnAdLoaded != null)
            {
                OnAdLoaded(this, EventArgs.Empty);
            }
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// This raises OnAdOpening but never OnAdClosed, unlike the plugin, which raises it when
        /// the ad is closed.
        /// </summary>
        public void Show()
        {
            loaded = false;
            shown = true;
            Console.WriteLine("Interstitial shown");
            if (OnAdOpening != null)
            {
                OnAdOpening(this, EventArgs.Empty);
            }
        }
    }

    public class RewardBasedVideoAd
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();

        public void LoadAd(AdRequest request, string adUnitId)
        {
            Console.WriteLine("Rewarded video loaded: " + adUnitId);
        }
    }
}
