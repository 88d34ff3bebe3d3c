/*
 * Adapts the MmediaAd singleton and its MmediaAdAgent scene object to AbstractAdsProvider, with
 * banner preloads and retries scheduled through an injected IDelayedStartLauncher. StartSession
 * creates the agent if needed, copies the ad ids into it, wires the agent's static events and
 * schedules the first banner preload. A received banner is marked ready and preloaded, so the next
 * DisplayBannerAds only shows it; a failed one is retried after a fixed interval. Interstitial
 * readiness is cleared on preload and set on receipt, and one specific error leaves it set.
 */
using System;
using Planet.Controller;
using Planet.Tools;
using UnityEngine;

namespace Planet.Ads
{
    public class MmediaAdapter : AbstractAdsProvider
    {
        /// <summary>
        /// Schedules PreloadBanner for the first attempt at session start and for every retry after
        /// a failure.
        /// </summary>
        readonly IDelayedStartLauncher _delayedStartLauncher;
        /// <summary>
        /// Set only by BannerAdId; until then it holds the enum's default value.
        /// </summary>
        MmediaAd.AdLayout _bannerPosition;
        /// <summary>
        /// Retry delay after a failed banner, passed to PerformAction in the same units as the 1000
        /// used in StartSession.
        /// </summary>
        readonly int _preloadInterval = 30000;
        /// <summary>
        /// True from a received banner until it is shown or hidden; it decides whether
        /// DisplayBannerAds shows the loaded banner or loads a new one.
        /// </summary>
        bool _bannerPreloaded;

        public MmediaAdapter(IDelayedStartLauncher delayedStartLauncher)
        {
            _delayedStartLauncher = delayedStartLauncher;
            BannerId = "YOUR_MMEDIA_BANNER_APID";
            FullscreenId = "YOUR_MMEDIA_INTERSTITIAL_APID";
        }

        public override string BannerAdId
        {
            set
            {
                // Expects "position-apid": "center-123" gives CENTER and apid 123. Anything other
                // than exactly two '-'-separated parts throws.
                string[] settings = value.Split('-');
                if (settings.Length != 2)
                    throw new ArgumentException("Incorrect Init parameter in SL ad config for Mmedia network");

                switch (settings[0])
                {
                    case "top":
                        _bannerPosition = MmediaAd.AdLayout.TOP_CENTER;
                        break;
                    case "center":
                        _bannerPosition = MmediaAd.AdLayout.CENTER;
                        break;
                    case "bottom":
                        _bannerPosition = MmediaAd.AdLayout.BOTTOM_CENTER;
                        break;
                    default:
                        _bannerPosition = MmediaAd.AdLayout.TOP_CENTER;
                        break;
                }

                // Unlike the Appodeal adapter, only the banner id changes here. The agent receives
                // it now if it exists, otherwise in StartSession.
                BannerId = settings[1];
                if (GameObject.Find("MmediaAdAgent") != null)
                    GameObject.Find("MmediaAdAgent").GetComponent<MmediaAdAgent>().bannerApIdAndroid = BannerId;
            }
        }

        public override string FullscreenAdId
        {
            set
            {
                FullscreenId = value;
                if (GameObject.Find("MmediaAdAgent") != null)
                    GameObject.Find("MmediaAdAgent").GetComponent<MmediaAdAgent>().interstitialApIdAndroid = FullscreenId;
            }
        }

        void PreloadBanner()
        {
            // This load passes true, where the load in DisplayBannerAds passes false.
            MmediaAd.Instance().LoadBannerAd(MmediaAd.BannerAdType.MMA9_320X50_1, _bannerPosition, true);
        }

        void MmediaAdAgentOnAdShown()
        {
            Logger.Log(Logger.LogComponents.Ads, "Mmedia - MmediaAdAgentOnAdShown");
            OnBannerAdDisplayed();
        }

        void MmediaAdAgentOnDismissScreen()
        {
            Logger.Log(Logger.LogComponents.Ads, "Mmedia - Banner ad Dismissed");
        }

        void MmediaAdAgentOnFailedToReceiveAd(string err)
        {
            // Failure is reported only when readiness changes from true to false, so a run of
            // failures notifies once, while a retry is scheduled after every failure.
            if (IsBannerAdsReady)
            {
                IsBannerAdsReady = false;
                OnBannerAdFailedToLoad();
            }
            _delayedStartLauncher.PerformAction(PreloadBanner, _preloadInterval, true);
            Logger.Log(Logger.LogComponents.Ads, "Mmedia - failed to load banner. Error: " + err);
        }

        void MmediaAdAgentOnHideFullscreenAds()
        {
            OnFullscreenAdDismissed();
        }

        void MmediaAdAgentOnOnFailedToReceiveAdInterstitial(string err)
        {
            Logger.Log(Logger.LogComponents.Ads, "MmediaAdAgent - Failed To Receive Ad Interstitial: " + err);
            // An error saying a previously fetched ad is still in the playback queue keeps
            // readiness true; any other error text sets it false.
            IsFullscreenAdsReady = err.Contains("Previously fetched ad exists in the playback queue");
        }

        void MmediaAdAgentOnOnReceiveAdInterstitial()
        {
            Logger.Log(Logger.LogComponents.Ads, "MmediaAdAgent - Received Ad Interstitial");
            IsFullscreenAdsReady = true;
        }

        void MmediaAdAgentOnPresentScreen()
        {
            Logger.Log(Logger.LogComponents.Ads, "Mmedia - Banner ad Displayed");
        }

        void MmediaAdAgentOnReceiveAd()
        {
            IsBannerAdsReady = true;
            OnBannerAdsReady();
            // Scheduled preloads also end here, so the next display shows this banner instead of
            // loading again.
            _bannerPreloaded = true;
            Logger.Log(Logger.LogComponents.Ads, "Mmedia - Received banner ad");
        }

        void MmediaAdAgentOnShowFullscreenAds()
        {
            OnFullscreenAdDisplayed();
        }

        public override void DisplayBannerAds()
        {
            Logger.Log(Logger.LogComponents.Ads, "Showing Mmedia banner ads");
            // SDK exceptions are logged, and the base implementation runs either way.
            try
            {
                if (_bannerPreloaded)
                {
                    MmediaAd.Instance().ShowBannerAd();
                    // Cleared so a second display without a new receipt loads a fresh banner.
                    _bannerPreloaded = false;
                }
                else
                {
                    MmediaAd.Instance().LoadBannerAd(MmediaAd.BannerAdType.MMA9_320X50_1, _bannerPosition, false);
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
            base.DisplayBannerAds();
        }

        public override void DisplayFullscreenAds()
        {
            Logger.Log(Logger.LogComponents.Ads, "Showing Mmedia interstitial ads");
            // Shows without checking readiness, then starts the next load at once, which clears
            // the flag until the next receipt.
            MmediaAd.Instance().ShowInterstitialAd();
            PreloadFullscreenAds();
        }

        public override void DisplayRewardedAds()
        {
        }

        public override void EndSession()
        {
            // Destroying the agent means the next StartSession recreates it and copies the current
            // ids into it.
            if (GameObject.Find("MmediaAdAgent") != null)
            {
                UnityEngine.Object.Destroy(GameObject.Find("MmediaAdAgent"));
            }
        }

        public override void HideBannerAds()
        {
            // The banner is destroyed rather than hidden, so the preloaded flag is cleared too and
            // the next display loads anew.
            MmediaAd.Instance().DestroyBannerAd();
            _bannerPreloaded = false;
            base.HideBannerAds();
        }

        public override void PreloadFullscreenAds()
        {
            IsFullscreenAdsReady = false;
            MmediaAd.Instance().LoadInterstitialAd(true);
        }

        public override void RefreshBannerAds()
        {
            MmediaAd.Instance().RefreshBannerAd();
        }

        public override void StartSession(bool isTestMode)
        {
            // Banner readiness is not reset here; only the banner events change it.
            IsFullscreenAdsReady = false;

            if (GameObject.Find("MmediaAdAgent") == null)
            {
                var obj = UnityEngine.Object.Instantiate(Resources.Load("MmediaAdAgent"));
                obj.name = "MmediaAdAgent";
                (obj as GameObject).GetComponent<MmediaAdAgent>().bannerApIdAndroid = BannerId;
                (obj as GameObject).GetComponent<MmediaAdAgent>().interstitialApIdAndroid = FullscreenId;
            }

            // These are static events, so each handler is removed before it is added and repeated
            // sessions keep one of each.
            MmediaAdAgent.OnReceiveAdInterstitial -= MmediaAdAgentOnOnReceiveAdInterstitial;
            MmediaAdAgent.OnFailedToReceiveAdInterstitial -= MmediaAdAgentOnOnFailedToReceiveAdInterstitial;
            MmediaAdAgent.OnPresentScreenInterstitial -= MmediaAdAgentOnShowFullscreenAds;
            MmediaAdAgent.OnDismissScreenInterstitial -= MmediaAdAgentOnHideFullscreenAds;
            MmediaAdAgent.OnAdShown -= MmediaAdAgentOnAdShown;
            MmediaAdAgent.OnReceiveAd -= MmediaAdAgentOnReceiveAd;
            MmediaAdAgent.OnFailedToReceiveAd -= MmediaAdAgentOnFailedToReceiveAd;
            MmediaAdAgent.OnPresentScreen -= MmediaAdAgentOnPresentScreen;
            MmediaAdAgent.OnDismissScreen -= MmediaAdAgentOnDismissScreen;

            MmediaAdAgent.OnReceiveAdInterstitial += MmediaAdAgentOnOnReceiveAdInterstitial;
            MmediaAdAgent.OnFailedToReceiveAdInterstitial += MmediaAdAgentOnOnFailedToReceiveAdInterstitial;
            MmediaAdAgent.OnPresentScreenInterstitial += MmediaAdAgentOnShowFullscreenAds;
            MmediaAdAgent.OnDismissScreenInterstitial += MmediaAdAgentOnHideFullscreenAds;

            MmediaAdAgent.OnAdShown += MmediaAdAgentOnAdShown;
            MmediaAdAgent.OnReceiveAd += MmediaAdAgentOnReceiveAd;
            MmediaAdAgent.OnFailedToReceiveAd += MmediaAdAgentOnFailedToReceiveAd;
            MmediaAdAgent.OnPresentScreen += MmediaAdAgentOnPresentScreen;
            MmediaAdAgent.OnDismissScreen += MmediaAdAgentOnDismissScreen;
            // Schedules the first banner preload; after this, preloads are scheduled only by the
            // failure handler.
            _delayedStartLauncher.PerformAction(PreloadBanner, 1000, true);
        }
    }
}
