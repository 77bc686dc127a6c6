// Stand-in for the PlayHaven plugin: only what src/Ads.cs needs. No network here: a request after init is shown unless fill is false.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class PlayhavenManager
{
    public static Action<string, string> contentRequestFailedEvent;
}

public static class Playhaven
{
    public static bool fill = true;
    private static string appToken;

    public static void init(string token, string secret)
    {
        appToken = token;
        Debug.Log("PlayHaven init " + token);
    }

    public static void sendContentRequest(string placement, bool showsOverlay, bool animated, Dictionary<string, string> parameters)
    {
        if (appToken != null && fill)
            Debug.Log("PlayHaven shows " + placement);
        else
            PlayhavenManager.contentRequestFailedEvent?.Invoke(placement, appToken == null ? "not initialized" : "no fill");
    }
}
