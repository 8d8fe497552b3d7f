using System;
using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for the native ad loader.
    /// </summary>
    public interface IAdLoaderClient
    {
        /// <summary>
        /// Ad Failed To Load event.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Custom Native Template Ad Loaded event.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Loads an ad.
        /// </summary>
        /// <param name="request">The ad request.</param>
        void LoadAd(AdRequest request);
    }

    /// <summary>
    /// Interface for the native ad.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the identification string assigned to a custom Native ad format.
        /// </summary>
        string GetTemplateId();

        /// <summary>
        /// Returns the image resource as a byte array.
        /// </summary>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// List of resources available in the ad.
        /// </summary>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Retrieves the string value for the specified key.
        /// </summary>
        string GetText(string key);

        /// <summary>
        /// Performs a click for the asset with the specified name.
        /// </summary>
        void PerformClick(string assetName);

        /// <summary>
        /// Records that a native ad impression has occurred.
        /// </summary>
        void RecordImpression();
    }
}
