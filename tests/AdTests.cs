/*
 * Checks through printed lines that entering the Game scene loads and shows the banner, that the
 * interstitial and rewarded video load on request, and that Back hides the banner.
 */
using Xunit;

public class AdTests : GameTest
{
    [Fact]
    public void GameSceneLoadsTheAdsAndShowBannerShowsTheHiddenBanner()
    {
        Do("wait 3", "click Play");
        Assert.Contains("Banner loaded", output.ToString());
        Assert.Equal("Banner shown", Last("Banner"));
        Assert.Contains("HandleAdLoaded event received", output.ToString());
        Assert.False(AdManger.interstitial.IsLoaded());
        AdManger.InterstitialLoadAds();
        Assert.True(AdManger.interstitial.IsLoaded());
        AdManger.VideoLoadAds();
        Assert.NotNull(Last("Rewarded video loaded"));

        // The AdManger is kept before Back so that ShowBanner can still be called after the scene
        // is left.
        AdManger ads = All<AdManger>()[0];
        Do("click Back");
        Assert.Equal("Banner hidden", Last("Banner"));
        ads.ShowBanner();
        Assert.Equal("Banner shown", Last("Banner"));
    }
}
