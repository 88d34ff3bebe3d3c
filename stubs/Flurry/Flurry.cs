// Stand-in for the Flurry analytics and ads plugin: analytics events go to the console (Debug.Log); no ad is ever received or shown, ad loads report failure.
using System;
using System.Collections.Generic;
using UnityEngine;

public class FlurryAnalyticsAgent : MonoBehaviour
{
    public string apiKeyAndroid;
}

public class FlurryAnalytics
{
    private static FlurryAnalytics instance;

    public static FlurryAnalytics Instance() { return instance ?? (instance = new FlurryAnalytics()); }

    public void LogEvent(string eventName) { Debug.Log("Flurry event: " + eventName); }

    public void LogEvent(string eventName, Dictionary<string, string> parameters, bool timed)
    {
        var pairs = new List<string>();
        foreach (var pair in parameters ?? new Dictionary<string, string>())
            pairs.Add(pair.Key + "=" + pair.Value);
        Debug.Log("Flurry event: " + eventName + " {" + string.Join(", ", pairs) + "}" + (timed ? " (timed)" : ""));
    }
}

public class FlurryAdAgent : MonoBehaviour
{
    public string apiKeyAndroid;
    public string adSpaceTopBannerAndroid;
    public string adSpaceFullScreenAndroid;
    public bool testMode;

    public static event Action OnReceiveAd;
    public static event Action<string> OnFailedToReceiveAd;
    public static event Action OnPresentScreen;
    public static event Action OnDismissScreen;
    public static event Action OnLeaveApplication;
    public static event Action OnReceiveAdInterstitial;
    public static event Action<string> OnFailedToReceiveAdInterstitial;
    public static event Action OnPresentScreenInterstitial;
    public static event Action OnDismissScreenInterstitial;
    public static event Action OnLeaveApplicationInterstitial;
    public static event Action OnAdShown;
    public static event Action OnAdHidden;
    public static event Action OnVideoAdFinished;

    /// <summary>Keeps the first object passed across scene loads and destroys any later one.</summary>
    public static void RetainGameObject(ref bool instanceFound, GameObject gameObject)
    {
        if (instanceFound)
        {
            Destroy(gameObject);
            return;
        }
        instanceFound = true;
        DontDestroyOnLoad(gameObject);
    }

    internal static void FailBanner(string error) { OnFailedToReceiveAd?.Invoke(error); }
    internal static void FailInterstitial(string error) { OnFailedToReceiveAdInterstitial?.Invoke(error); }
}

public class FlurryAd
{
    public enum AdLayout { TOP, CENTER, BOTTOM }
    public enum BannerAdType { ADDUP_320X50 }

    private const string NoAd = "No ad network is available";
    private static FlurryAd instance;

    public static FlurryAd Instance() { return instance ?? (instance = new FlurryAd()); }

    public void EnableAd() { }
    public void DisableAd() { }
    /// <summary>
    /// Every load fails inside the call itself, with the same fixed message and no network request,
    /// so OnReceiveAd and OnReceiveAdInterstitial never fire, unlike the plugin, which asks an ad
    /// network.
    /// </summary>
    public void LoadBannerAd(BannerAdType type, AdLayout layout, bool preloadOnly) { FlurryAdAgent.FailBanner(NoAd); }
    public void HideBannerAd() { }
    public void LoadInterstitialAd(bool preloadOnly) { FlurryAdAgent.FailInterstitial(NoAd); }
    public void ShowInterstitialAd() { }
}
