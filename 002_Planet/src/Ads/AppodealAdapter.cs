/*
 * Adapts an ad SDK, reached through the AppodealAd singleton, to the AbstractAdsProvider contract
 * so the game can show, hide and preload banner and fullscreen ads. Configuration comes in through
 * the id setters, which set the banner position and a single key shared by both ad kinds.
 * StartSession must run after that: it creates the agent GameObject if needed, initializes the SDK
 * with the key and routes SDK events to the base-class notifications. Readiness is read live from
 * the SDK, and every banner call uses the stored position.
 */
using System;
using Planet.Tools;
using UnityEngine;

namespace Planet.Ads
{
    public class AppodealAdapter : AbstractAdsProvider
    {
        /// <summary>
        /// Screen slot used for every banner show, preload, hide and readiness check; it is TOP
        /// until BannerAdId sets another.
        /// </summary>
        AppodealAd.BannerPosition _bannerPosition;

        public AppodealAdapter()
        {
            BannerId = "YOUR_APPODEAL_APP_KEY";
            FullscreenId = "YOUR_APPODEAL_APP_KEY";
            _bannerPosition = AppodealAd.BannerPosition.TOP;
        }

        public override string BannerAdId
        {
            set
            {
                // Expects "position-key": "bottom-ABC" gives BOTTOM and key ABC. A value with no
                // '-' throws, and so does a key that itself contains '-', because the split then
                // yields more than two parts.
                string[] settings = value.Split('-');
                if (settings.Length != 2)
                    throw new ArgumentException("Incorrect Init parameter in SL ad config for Appodeal network");

                switch (settings[0])
                {
                    case "top":
                        _bannerPosition = AppodealAd.BannerPosition.TOP;
                        break;
                    case "center":
                        _bannerPosition = AppodealAd.BannerPosition.CENTER;
                        break;
                    case "bottom":
                        _bannerPosition = AppodealAd.BannerPosition.BOTTOM;
                        break;
                    // Any unrecognised position word, including case variants such as "Top", falls
                    // back to TOP.
                    default:
                        _bannerPosition = AppodealAd.BannerPosition.TOP;
                        break;
                }

                // One key serves both ad kinds, so Initialize in StartSession, which receives only
                // FullscreenId, still gets the banner key.
                BannerId = settings[1];
                FullscreenId = settings[1];
            }
        }

        /// <summary>
        /// Keeps both ids equal, like BannerAdId, but leaves the banner position unchanged.
        /// </summary>
        public override string FullscreenAdId
        {
            set
            {
                BannerId = value;
                FullscreenId = value;
            }
        }

        public override bool IsFullscreenAdsReady
        {
            // The SDK is queried on each read rather than through a stored flag, which is why the
            // fullscreen load handlers below only log.
            get { return AppodealAd.Instance().IsFullscreenReady; }
        }

        public override bool IsBannerAdsReady
        {
            get { return AppodealAd.Instance().IsBannerAdsReady(_bannerPosition); }
        }

        public override void StartSession(bool isTestMode)
        {
            Logger.Log(Logger.LogComponents.Ads, "AppodealAd - StartSession. ");

            // Find matches by name, and Instantiate appends "(Clone)", so the rename below is what
            // lets later sessions find the agent instead of creating another copy.
            if (GameObject.Find("AppodealAdAgent") == null)
            {
                UnityEngine.Object obj = UnityEngine.Object.Instantiate(Resources.Load("AppodealAdAgent"));
                obj.name = "AppodealAdAgent";
            }

            // Only FullscreenId is passed, which works because both setters keep it equal to
            // BannerId.
            AppodealAd.Instance().Initialize(FullscreenId, isTestMode);
            // Each handler is removed before it is added, so a repeated StartSession keeps one of each.
            AppodealAd.Instance().FullscreenLoaded -= OnFullscreenLoaded;
            AppodealAd.Instance().FullscreenFailedToLoad -= OnFullscreenFailedToLoad;
            AppodealAd.Instance().FullscreenShown -= OnFullscreenShown;
            AppodealAd.Instance().FullscreenClosed -= OnFullscreenClosed;
            AppodealAd.Instance().BannerShown -= OnBannerShown;
            AppodealAd.Instance().BannerLoaded -= OnBannerLoaded;
            AppodealAd.Instance().BannerFailedToLoad -= AppodealOnBannerFailedToLoad;
            AppodealAd.Instance().FullscreenLoaded += OnFullscreenLoaded;
            AppodealAd.Instance().FullscreenFailedToLoad += OnFullscreenFailedToLoad;
            AppodealAd.Instance().FullscreenShown += OnFullscreenShown;
            AppodealAd.Instance().FullscreenClosed += OnFullscreenClosed;
            AppodealAd.Instance().BannerShown += OnBannerShown;
            AppodealAd.Instance().BannerLoaded += OnBannerLoaded;
            AppodealAd.Instance().BannerFailedToLoad += AppodealOnBannerFailedToLoad;
        }

        void AppodealOnBannerFailedToLoad()
        {
            // The base class is told of the failure before it is logged.
            OnBannerAdFailedToLoad();
            Logger.Log(Logger.LogComponents.Ads, "AppodealAd - failed to load banner. ");
        }

        void OnBannerLoaded()
        {
            Logger.Log(Logger.LogComponents.Ads, "AppodealAd - Received banner ad");
            OnBannerAdsReady();
        }

        void OnBannerShown()
        {
            Logger.Log(Logger.LogComponents.Ads, "AppodealAd - OnBannerShown");
            OnBannerAdDisplayed();
        }

        /// <summary>
        /// Fullscreen show and close events are forwarded unchanged to the base-class
        /// notifications.
        /// </summary>
        void OnFullscreenClosed()
        {
            OnFullscreenAdDismissed();
        }

        void OnFullscreenShown()
        {
            OnFullscreenAdDisplayed();
        }

        void OnFullscreenFailedToLoad()
        {
            Logger.Log(Logger.LogComponents.Ads, "AppodealAd - Failed To Receive Ad Interstitial");
        }

        void OnFullscreenLoaded()
        {
            Logger.Log(Logger.LogComponents.Ads, "AppodealAd - Received Ad Interstitial");
        }

        public override void DisplayBannerAds()
        {
            AppodealAd.Instance().ShowBannderAd(_bannerPosition);
            base.DisplayBannerAds();
        }

        public override void RefreshBannerAds()
        {
            // Reloads the banner at the stored position; no flag is set here because
            // IsBannerAdsReady asks the SDK directly.
            AppodealAd.Instance().PreloadBannderAd(_bannerPosition);
        }

        public override void PreloadFullscreenAds()
        {
            Logger.Log(Logger.LogComponents.Ads, "AppodealAd - Preloading FullscreenAds");
            AppodealAd.Instance().PreloadFullscreenAd();
        }

        public override void DisplayFullscreenAds()
        {
            AppodealAd.Instance().ShowFullscreenAd();
        }

        public override void DisplayRewardedAds()
        {
        }

        public override void HideBannerAds()
        {
            // Hides the banner at the same position it was shown at, then runs the base
            // implementation.
            AppodealAd.Instance().HideBanner(_bannerPosition);
            base.HideBannerAds();
        }

        public override void EndSession()
        {
        }
    }
}
