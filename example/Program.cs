// Plays Unity's part for src/Ads.cs, then calls each public method of Ads named in the arguments.
using System.Collections;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main(params string[] calls)
    {
        var ads = Ads.Instance;
        var start = (IEnumerator)typeof(Ads).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ads, null);
        while (start.MoveNext())
        {
            if (start.Current is WaitForSeconds wait)
                Time.timeSinceLevelLoad += wait.seconds;
        }
        foreach (var call in calls)
            typeof(Ads).GetMethod(call).Invoke(ads, null);
    }
}
