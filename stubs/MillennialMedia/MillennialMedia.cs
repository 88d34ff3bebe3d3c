// Stand-in for the Millennial Media ad plugin (MmediaAd): no ad is ever received or shown; banner and interstitial loads report failure.
using System;
using UnityEngine;

public class MmediaAdAgent : MonoBehaviour
{
    public string bannerApIdAndroid;
    public string interstitialApIdAndroid;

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
    public static event Action OnReceiveAdPrestitial;
    public static event Action<string> OnFailedToReceiveAdPrestitial;
    public static event Action OnPresentScreenPrestitial;
    public static event Action OnDismissScreenPrestitial;
    public static event Action OnLeaveApplicationPrestitial;
    public static event Action OnAdShown;
    public static event Action OnAdHidden;

    internal static void FailBanner(string error) { OnFailedToReceiveAd?.Invoke(error); }
    internal static void FailInterstitial(string error) { OnFailedToReceiveAdInterstitial?.Invoke(error); }
}

public class MmediaAd
{
    public enum AdLayout { TOP_CENTER, CENTER, BOTTOM_CENTER }
    public enum BannerAdType { MMA9_320X50_1 }

    private const string NoAd = "No ad network is available";
    private static MmediaAd instance;

    public static MmediaAd Instance() { return instance ?? (instance = new MmediaAd()); }

    /// <summary>
    /// Each load only raises the failure event with a fixed message, and the show calls do nothing,
    /// so the receive events never fire; the real plugin requests an ad and shows it once received.
    /// </summary>
    public void LoadBannerAd(BannerAdType type, AdLayout layout, bool preloadOnly) { MmediaAdAgent.FailBanner(NoAd); }
    public void RefreshBannerAd() { MmediaAdAgent.FailBanner(NoAd); }
    public void ShowBannerAd() { }
    public void DestroyBannerAd() { }
    public void LoadInterstitialAd(bool preloadOnly) { MmediaAdAgent.FailInterstitial(NoAd); }
    public void ShowInterstitialAd() { }
}
