using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using System;
using ChartboostSDK;
public class Ads : MonoBehaviour
{
    private string PHandroidAppToken = "YOUR_PLAYHAVEN_ANDROID_TOKEN";
    private string PHandroidAppSecret = "YOUR_PLAYHAVEN_ANDROID_SECRET";

    private string PHiosAppToken = "YOUR_PLAYHAVEN_IOS_TOKEN";
    private string PHiosAppSecret = "YOUR_PLAYHAVEN_IOS_SECRET";

    private string admobAndroidBanner = "YOUR_ADMOB_ANDROID_BANNER_ID";
    private string admobAndroidInter = "YOUR_ADMOB_ANDROID_INTERSTITIAL_ID";

    private string UnityAndroidAdID = "YOUR_UNITY_ADS_ANDROID_GAME_ID";
    private string UnityiOSAdID = "YOUR_UNITY_ADS_IOS_GAME_ID";
    private bool isFree = true;
    private float _startTime;
    public static Ads _instance;


    private float timeout = 15f;
    private float _yieldTime = 1f;
    public static int counter = 0;


    public static Action<ShowResult> rewardCallback;

    public static Ads Instance
    {
        get
        {
            // if it does not exist, find for it
            if (!_instance)
            {
                _instance = FindObjectOfType(typeof(Ads)) as Ads;
                // the second search, this time it really creates a singleton
                if (!_instance)
                {
                    // let's create a GameObject and then add the class to it
                    var obj = new GameObject("Admanager");
                    _instance = obj.AddComponent<Ads>();
                }
                else
                {
                    _instance.gameObject.name = "Admanager";
                }

                // Make instance persistent even if we change scenes
                DontDestroyOnLoad(_instance.gameObject);
            }

            return _instance;
        }
    }



    IEnumerator Start()
    {
        ChartboostSDK.Chartboost.cacheMoreApps(CBLocation.Default);
        if (isFree)
        {

            //Unity
            if (Advertisement.isSupported)
            {
                // Initialize the Ads service:
                Advertisement.allowPrecache = true;
                Advertisement.Initialize(UnityAndroidAdID, false);

            }
#if UNITY_ANDROID


                AndroidJavaObject javaClass = new AndroidJavaObject("com.zeljkosassets.notifications.Notifier");
                javaClass.CallStatic("sendNotification", "Anime Girl Run 3D", "Anime Girl Run 3D", "Love Anime Girl Run . Let's Play Anime Girl Run 3D ", 2 * 24 * 3600);

#endif


            ChartboostSDK.Chartboost.cacheMoreApps(CBLocation.Default);

            //Admob
            AdMobAndroidManager.dismissingScreenEvent += dismissingScreenEvent;
            AdMobAndroidManager.failedToReceiveAdEvent += failedToReceiveAdEvent;
            AdMobAndroidManager.leavingApplicationEvent += leavingApplicationEvent;
            AdMobAndroidManager.presentingScreenEvent += presentingScreenEvent;
            AdMobAndroidManager.receivedAdEvent += receivedAdEvent;

            AdMobAndroidManager.interstitialDismissingScreenEvent += interstitialDismissingScreenEvent;
            AdMobAndroidManager.interstitialFailedToReceiveAdEvent += interstitialFailedToReceiveAdEvent;
            AdMobAndroidManager.interstitialLeavingApplicationEvent += interstitialLeavingApplicationEvent;
            AdMobAndroidManager.interstitialPresentingScreenEvent += interstitialPresentingScreenEvent;
            AdMobAndroidManager.interstitialReceivedAdEvent += interstitialReceivedAdEvent;

            // sets up the banner to be anchored to the bottom of the screen
            AdMobAndroid.createBanner(admobAndroidBanner, AdMobAndroidAd.smartBanner, AdMobAdPlacement.BottomCenter);


            Playhaven.init(PHandroidAppToken, PHandroidAppSecret);
            PlayhavenManager.contentRequestFailedEvent += contentRequestFailedEvent;

            //Unity Ads
            while (!Advertisement.isReady())
            {
                if (Time.timeSinceLevelLoad - _startTime > timeout)
                {
                    Debug.LogWarning("Unity Ads failed to initialize in a timely manner. Ad will not be shown on load.");
                    break;
                }
                yield return new WaitForSeconds(_yieldTime);
            }
        }
    }


    public void showUnityRewardVideo()
    {
        // Show an ad:
        if (Advertisement.isReady("rewardedVideoZone"))
        {
            Advertisement.Show("rewardedVideoZone", new ShowOptions { resultCallback = rewardCallback });
        }
    }

    public void showInterstitial()
    {
        if (isFree)
        {
            counter++;
            showAdmob();

            if (counter % 2 == 0)
            {
                showPlayhaven();
            }
            else
            {
                showUnity();
            }
        }
    }


    public void showUnity()
    {
        var options = new ShowOptions();
        options.pause = true;

        options.resultCallback = result =>
        {
            if (result == ShowResult.Failed)
            {
                Chartboost.showInterstitial(CBLocation.Default);
            }
        };

        Advertisement.Show(null, options);
    }



    public void showPlayhaven()
    {
        Playhaven.sendContentRequest("main_menu", true, true, null);
    }
    public void showChartboost()
    {

        Chartboost.showInterstitial(CBLocation.HomeScreen);

    }

    public void showAdmob()
    {
        AdMobAndroid.requestInterstital(admobAndroidInter);
    }



    private void contentRequestFailedEvent(string placement, string error)
    {
        Chartboost.showInterstitial(CBLocation.Default);
    }



    void Update()
    {

    }


    void dismissingScreenEvent()
    {
        Debug.Log("dismissingScreenEvent");
    }

    void failedToReceiveAdEvent(string error)
    {
        Debug.Log("failedToReceiveAdEvent: " + error);
    }

    void leavingApplicationEvent()
    {
        Debug.Log("leavingApplicationEvent");
    }

    void presentingScreenEvent()
    {
        Debug.Log("presentingScreenEvent");
    }

    void receivedAdEvent()
    {
        Debug.Log("receivedAdEvent");
    }

    void interstitialDismissingScreenEvent()
    {
        Debug.Log("interstitialDismissingScreenEvent");
    }

    void interstitialFailedToReceiveAdEvent(string error)
    {
        Debug.Log("interstitialFailedToReceiveAdEvent: " + error);

        Chartboost.showInterstitial(CBLocation.Default);
    }

    void interstitialLeavingApplicationEvent()
    {
        Debug.Log("interstitialLeavingApplicationEvent");
    }

    void interstitialPresentingScreenEvent()
    {
        Debug.Log("interstitialPresentingScreenEvent");
    }

    void interstitialReceivedAdEvent()
    {
        Debug.Log("interstitialReceivedAdEvent");

        if (AdMobAndroid.isInterstitalReady())
            AdMobAndroid.displayInterstital();
    }

}
