using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Custom template style ads, which use images and text.
        /// </summary>
        CustomTemplate
    }
}
