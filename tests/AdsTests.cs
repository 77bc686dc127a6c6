using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// One class: Ads and the stand-ins hold static state.
public class AdsTests
{
    private readonly StringWriter output = new StringWriter();

    public AdsTests()
    {
        Console.SetOut(output);
        Ads._instance = null;
        UnityEngine.Object.scene.Clear();
        Time.timeSinceLevelLoad = 0;
        Ads.counter = 0;
        Advertisement.isSupported = true;
        AdMobAndroid.fill = true;
        Playhaven.fill = true;
    }

    private string Run(params string[] calls)
    {
        // Cleared on each call, so a test that runs twice checks the second run's text alone.
        output.GetStringBuilder().Clear();
        Program.Main(calls);
        return output.ToString();
    }

    [Fact]
    public void InstanceMakesOneAdmanagerAndReturnsItAgain()
    {
        var ads = Ads.Instance;
        Assert.Equal("Admanager", ads.gameObject.name);
        Assert.Same(ads, Ads.Instance);
        // AddComponent adds only the component to the scene list, so one entry means a single Ads
        // and no second copy.
        Assert.Single(UnityEngine.Object.scene);
    }

    [Fact]
    public void InstanceFindsTheAdsInTheSceneAndRenamesIt()
    {
        var ads = new GameObject("Level").AddComponent<Ads>();
        Assert.Same(ads, Ads.Instance);
        Assert.Equal("Admanager", ads.gameObject.name);
    }

    [Fact]
    public void StartSetsUpTheNetworksAndEndsAtOnceWhenUnityAdsIsReady()
    {
        var printed = Run();
        Assert.Matches(@"Android com\.zeljkosassets\.notifications\.Notifier\.sendNotification\(.*, 172800\)", printed);
        Assert.Contains("AdMob banner YOUR_ADMOB_ANDROID_BANNER_ID smartBanner at BottomCenter" + Environment.NewLine + "receivedAdEvent", printed);
        // Program adds time only for a yielded WaitForSeconds, so zero shows that Start yielded no
        // wait.
        Assert.Equal(0, Time.timeSinceLevelLoad);
    }

    [Fact]
    public void StartGivesUpOnUnityAdsPast15SecondsOfGameTime()
    {
        Advertisement.isSupported = false;
        Assert.Contains("Warning: Unity Ads failed to initialize in a timely manner. Ad will not be shown on load.", Run());
        // Sixteen is the sum of the seconds of every wait Start yielded before it logged the
        // warning.
        Assert.Equal(16, Time.timeSinceLevelLoad);
    }

    [Fact]
    public void ShowUnityShowsTheDefaultZoneElseFallsBackToChartboost()
    {
        Assert.Contains("Unity Ads shows the default zone", Run("showUnity"));
        Advertisement.isSupported = false;
        var failed = Run("showUnity");
        Assert.DoesNotContain("Unity Ads shows", failed);
        Assert.Contains("Chartboost shows an interstitial at Default", failed);
    }

    [Fact]
    public void ShowUnityRewardVideoShowsItsZoneOnlyWhenReady()
    {
        ShowResult? seen = null;
        Ads.rewardCallback = result => seen = result;
        Assert.Contains("Unity Ads shows rewardedVideoZone", Run("showUnityRewardVideo"));
        Assert.Equal(ShowResult.Finished, seen);
        Advertisement.isSupported = false;
        // No network name followed by " shows " appears, so no fallback ran either.
        Assert.DoesNotContain(" shows ", Run("showUnityRewardVideo"));
    }

    [Fact]
    public void ShowChartboostShowsAnInterstitialAtHomeScreen()
    {
        Assert.Contains("Chartboost shows an interstitial at HomeScreen", Run("showChartboost"));
    }

    [Fact]
    public void ShowAdmobDisplaysTheReceivedInterstitialElseFallsBackToChartboost()
    {
        Assert.Contains("interstitialReceivedAdEvent" + Environment.NewLine + "AdMob shows an interstitial", Run("showAdmob"));
        AdMobAndroid.fill = false;
        var failed = Run("showAdmob");
        // The "no fill" text comes from AdMobAndroid.answer when fill is false.
        Assert.Contains("interstitialFailedToReceiveAdEvent: no fill", failed);
        Assert.Contains("Chartboost shows an interstitial at Default", failed);
    }

    [Fact]
    public void ShowPlayhavenShowsMainMenuElseFallsBackToChartboost()
    {
        Assert.Contains("PlayHaven shows main_menu", Run("showPlayhaven"));
        Playhaven.fill = false;
        Assert.Contains("Chartboost shows an interstitial at Default", Run("showPlayhaven"));
    }

    [Fact]
    public void ShowInterstitialRequestsAdmobThenShowsUnityOnOddCallsAndPlayhavenOnEven()
    {
        var printed = Run("showInterstitial", "showInterstitial");
        Assert.Equal(2, Regex.Matches(printed, "AdMob requests an interstitial").Count);
        Assert.Single(Regex.Matches(printed, "Unity Ads shows"));
        Assert.Single(Regex.Matches(printed, "PlayHaven shows"));
        // (?s) lets the dot span line breaks, so this checks that the Unity show is printed before
        // the PlayHaven one.
        Assert.Matches("(?s)Unity Ads shows.*PlayHaven shows", printed);
    }
}
