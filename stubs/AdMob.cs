// Stand-in for the AdMob Android plugin: only what src/Ads.cs calls. No ad network here: a request is filled unless fill is false.
using System;
using UnityEngine;

/// <summary>
/// Answers each banner or interstitial request at once through the manager's event fields, raising
/// the received event when fill is true and the failure with "no fill" otherwise.
/// </summary>
public enum AdMobAndroidAd
{
    smartBanner
}

public enum AdMobAdPlacement
{
    BottomCenter
}

public static class AdMobAndroidManager
{
    public static Action dismissingScreenEvent;
    public static Action<string> failedToReceiveAdEvent;
    public static Action leavingApplicationEvent;
    public static Action presentingScreenEvent;
    public static Action receivedAdEvent;

    public static Action interstitialDismissingScreenEvent;
    public static Action<string> interstitialFailedToReceiveAdEvent;
    public static Action interstitialLeavingApplicationEvent;
    public static Action interstitialPresentingScreenEvent;
    public static Action interstitialReceivedAdEvent;
}

public static class AdMobAndroid
{
    public static bool fill = true;
    private static bool interstitialLoaded;

    public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement)
    {
        Debug.Log("AdMob banner " + adUnitId + " " + type + " at " + placement);
        answer(AdMobAndroidManager.receivedAdEvent, AdMobAndroidManager.failedToReceiveAdEvent);
    }

    public static void requestInterstital(string adUnitId)
    {
        Debug.Log("AdMob requests an interstitial " + adUnitId);
        interstitialLoaded = fill;
        answer(AdMobAndroidManager.interstitialReceivedAdEvent, AdMobAndroidManager.interstitialFailedToReceiveAdEvent);
    }

    public static bool isInterstitalReady()
    {
        return interstitialLoaded;
    }

    public static void displayInterstital()
    {
        interstitialLoaded = false;
        Debug.Log("AdMob shows an interstitial");
        AdMobAndroidManager.interstitialPresentingScreenEvent?.Invoke();
        AdMobAndroidManager.interstitialDismissingScreenEvent?.Invoke();
    }

    private static void answer(Action received, Action<string> failed)
    {
        if (fill)
            received?.Invoke();
        else
            failed?.Invoke("no fill");
    }
}
