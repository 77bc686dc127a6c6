// Stand-in for the Chartboost SDK: only what src/Ads.cs calls. No ad network here: it logs what it does.
using UnityEngine;

namespace ChartboostSDK;

public enum CBLocation
{
    Default,
    HomeScreen
}

public static class Chartboost
{
    public static void cacheMoreApps(CBLocation location)
    {
        Debug.Log("Chartboost caches more apps at " + location);
    }

    public static void showInterstitial(CBLocation location)
    {
        Debug.Log("Chartboost shows an interstitial at " + location);
    }
}
