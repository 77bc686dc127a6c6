// Stand-in for Unity Ads: only what src/Ads.cs calls. No ad network here: an ad shown is logged.
using System;

namespace UnityEngine.Advertisements;

/// <summary>
/// Show passes Finished to resultCallback once Initialize has run while isSupported is true, else
/// Failed.
/// </summary>
public enum ShowResult
{
    Failed,
    Finished
}

public class ShowOptions
{
    public bool pause;
    public Action<ShowResult> resultCallback;
}

public static class Advertisement
{
    public static bool isSupported = true;
    public static bool allowPrecache;
    private static string gameId;

    public static void Initialize(string appId, bool testMode)
    {
        gameId = appId;
        Debug.Log("Unity Ads initialized: " + appId);
    }

    public static bool isReady(string zoneId = null)
    {
        return isSupported && gameId != null;
    }

    public static void Show(string zoneId, ShowOptions options = null)
    {
        var result = ShowResult.Failed;
        if (isReady(zoneId))
        {
            Debug.Log("Unity Ads shows " + (zoneId ?? "the default zone"));
            result = ShowResult.Finished;
        }
        options?.resultCallback?.Invoke(result);
    }
}
