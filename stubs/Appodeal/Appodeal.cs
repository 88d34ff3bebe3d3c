// Stand-in for the Appodeal ad plugin (AppodealAd): no ad is ever loaded or shown; "ready" answers are false and preloads report failure.
using System;

public class AppodealAd
{
    public enum BannerPosition { TOP, CENTER, BOTTOM }

    private static AppodealAd instance;

    public static AppodealAd Instance() { return instance ?? (instance = new AppodealAd()); }

    public event Action BannerLoaded;
    public event Action BannerFailedToLoad;
    public event Action BannerShown;
    public event Action FullscreenLoaded;
    public event Action FullscreenFailedToLoad;
    public event Action FullscreenShown;
    public event Action FullscreenClosed;

    public bool IsFullscreenReady { get { return false; } }

    public bool IsBannerAdsReady(BannerPosition position) { return false; }

    public void Initialize(string appKey, bool testing) { }

    public void PreloadBannderAd(BannerPosition position) { BannerFailedToLoad?.Invoke(); }

    public void ShowBannderAd(BannerPosition position) { }

    public void HideBanner(BannerPosition position) { }

    public void PreloadFullscreenAd() { FullscreenFailedToLoad?.Invoke(); }

    public void ShowFullscreenAd() { }
}
