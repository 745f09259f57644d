/*
 * Runs the example through Game.Play with typed commands and checks each ad network's printed
 * lines. Each test reads output by index: [0] is start-up, where every network is initialised, and
 * [i] is whatever followed the i-th command, so an assertion's index names the command it checks.
 */
using Xunit;

/// <summary>The ads, from the menu's ad buttons and the briefing.</summary>
public class Ads
{
    /// <summary>
    /// Prefixes of the lines printed for the AdMob banner and interstitial; the tests add an event
    /// word such as loaded, shown or hidden.
    /// </summary>
    const string Banner = "AdMob: banner ca-app-pub-3940256099942544/6300978111";
    const string Interstitial = "AdMob: interstitial ca-app-pub-3940256099942544/1033173712";

    [Fact]
    public void StartUpInitialisesEveryNetworkFromTheAdIdsAsset()
    {
        var start = Game.Play()[0];
        Assert.Contains("AdMob: initialized ca-app-pub-3940256099942544~3347511713", start);
        Assert.Contains("Unity Ads: initialized 1000000", start);
        Assert.Contains("Heyzap: started 00000000000000000000000000000000\nHeyzap: interstitial fetched", start);
        Assert.Contains("<color=green> Ads Initialized </color>", start);
    }

    [Fact]
    public void BannerShowsHidesAndShowsAgain()
    {
        var output = Game.Play("click ShowBanner AdCallBacks.ShowAdMobBanners", "click HideBanner AdCallBacks.HideAdMobBanners",
            "click ShowBanner AdCallBacks.ShowAdMobBanners");
        // The first show has to load the banner at the top before showing it, and [3] must not
        // load again, so the hidden banner is reused.
        Assert.Contains(Banner + " loaded at Top\n" + Banner + " shown", output[1]);
        Assert.Contains(Banner + " hidden", output[2]);
        Assert.Contains(Banner + " shown", output[3]);
        Assert.DoesNotContain("loaded", output[3]);
    }

    [Fact]
    public void InterstitialLoadedAtStartUpShowsOnTheBriefing()
    {
        var output = Game.Play("click Next WeaponSelection.Next");
        Assert.Contains(Interstitial + " loaded", output[0]);
        // The interstitial loaded at start-up shows right after briefing scene 1 loads, and
        // closing it loads the next one.
        Assert.Contains("scene 1 loaded\n" + Interstitial + " shown\n", output[1]);
        Assert.Contains(Interstitial + " closed\nHandleInterstitialClosed event received\n" + Interstitial + " loaded", output[1]);
    }

    [Fact]
    public void HeyzapInterstitialFetchedAtStartUpShows()
    {
        var output = Game.Play("click HeyZapInterstitial AdCallBacks.HeyZapInterstial", "click HeyZapInterstitial AdCallBacks.HeyZapInterstial");
        Assert.Contains("Heyzap: interstitial shown", output[1]);
        // The only fetch happens at start-up, so the second click shows nothing.
        Assert.DoesNotContain("shown", output[2]);
    }

    [Fact]
    public void EachRewardedPathGivesTwoHundredCoins()
    {
        var output = Game.Play("click AdMobRewarded AdCallBacks.ShowAdMobRewarded", "prefs", "click AdMobRewarded AdCallBacks.ShowAdMobRewarded", "prefs",
            "click UnityRewarded AdCallBacks.UnityRewardedVideo", "prefs", "click HeyZapRewarded AdCallBacks.HeyZapRewardedVideo", "prefs",
            "click RewardedVideo AdsController.Rewarded_Video", "show");
        // The first AdMob rewarded click leaves HighScore at 0, and each later reward adds 200:
        // 200, 400, 600, then the fourth path brings the coins to 800.
        Assert.Contains("HighScore = 0", output[2]);
        Assert.Contains("HighScore = 200", output[4]);
        Assert.Contains("HighScore = 400", output[6]);
        Assert.Contains("HighScore = 600", output[8]);
        Assert.Contains("Coins \"800$\"", output[10]);
    }

    [Fact]
    public void OtherAdsShowAndResetClearsThePrefs()
    {
        var output = Game.Play("click UnityVideo AdCallBacks.UnityVideo", "click HeyZapVideo AdCallBacks.HeyZapVideo",
            "click HeyZapBanner AdsController.HeyZapBanner", "click HeyZapUnity AdsController.HeyZap_Unity_Interstitial",
            "click UnityHeyZap AdsController.Unity_HeyZap_Interstitial", "click StartAppAd AdCallBacks.StartApp_Intersitial",
            "click ResetAll AdCallBacks.ResetStatus", "prefs");
        Assert.Contains("Unity Ads: video shown", output[1]);
        Assert.Contains("Heyzap: video shown", output[2]);
        Assert.Contains("Heyzap: banner shown", output[3]);
        Assert.Contains(Banner + " shown\nUnity Ads: video shown", output[4]);
        Assert.Contains(Banner + " shown\nUnity Ads: video shown", output[5]);
        Assert.Contains("StartApp: Automatic ad shown", output[6]);
        // Each segment begins with its own command text, so "prefs\n" alone means the reset left
        // no keys to list.
        Assert.Equal("prefs\n", output[8]);
    }

    [Fact]
    public void DoNotShowAdsStopsThem()
    {
        var output = Game.Play("call PlayerPrefs.SetInt DoNotShowAds 1", "click ShowBanner AdCallBacks.ShowAdMobBanners",
            "click Interstitial AdCallBacks.ShowAdMobInterstial", "click UnityVideo AdCallBacks.UnityVideo", "click HeyZapInterstitial AdCallBacks.HeyZapInterstial",
            "click HeyZapVideo AdCallBacks.HeyZapVideo", "click HeyZapBanner AdsController.HeyZapBanner", "click StartAppAd AdCallBacks.StartApp_Intersitial");
        // Starts at 2 because [0] is start-up, where the networks still initialise, and [1] is the
        // SetInt call itself.
        for (int i = 2; i < output.Length; i++)
            Assert.DoesNotMatch("(AdMob|Unity Ads|Heyzap|StartApp):", output[i]);
    }
}
