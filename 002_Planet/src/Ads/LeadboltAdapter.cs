/*
 * Adapts the AppTrackerAndroid static API to AbstractAdsProvider for fullscreen ads only; banners
 * are never reported ready. A session starts with the fixed app key, then interstitial modules
 * cycle through one location code. PreloadFullscreenAds clears readiness and caches a module, and
 * the cached event sets readiness. Closing a shown module, or the end of its media, triggers the
 * next preload, and DisplayFullscreenAds shows from the same location.
 */
using System;
using Planet.Tools;
using UnityEngine;

namespace Planet.Ads
{
    public class LeadboltAdapter : AbstractAdsProvider
    {
        const string APP_KEY = "YOUR_LEADBOLT_APP_KEY";

        /// <summary>
        /// The same location code is used for both caching and showing.
        /// </summary>
        readonly string _locationCode;

        public LeadboltAdapter()
        {
            FullscreenId = APP_KEY;
            _locationCode = "inapp";
        }

        public override void StartSession(bool isTestMode)
        {
            Logger.Log(Logger.LogComponents.Ads, "LeadboltAdapter - StartSession");
            // Banner readiness is set only here, and RefreshBannerAds is empty, so banners stay
            // not ready.
            IsBannerAdsReady = false;
            IsFullscreenAdsReady = false;

            if (GameObject.Find("AppTrackerAndroid") == null)
            {
                Logger.Log(Logger.LogComponents.Ads, "LeadboltAdapter - Instantiating gameObject");
                var obj = UnityEngine.Object.Instantiate(Resources.Load("AppTrackerAndroid"));

                obj.name = "AppTrackerAndroid";
            }

            Logger.Log(Logger.LogComponents.Ads, "LeadboltAdapter - Starting session");
            // The session starts before the handlers below are attached, so events raised
            // synchronously during this call reach none of them.
            AppTrackerAndroid.startSession(FullscreenId);

            // Each handler is removed before it is added, so repeated sessions keep one of each.
            AppTrackerAndroid.onModuleCachedEvent -= LeadboltAdModuleCached;
            AppTrackerAndroid.onModuleFailedEvent -= LeadboltAdOnModuleFailed;
            AppTrackerAndroid.onModuleClosedEvent -= LeadboltAdOnModuleClosed;
            AppTrackerAndroid.onModuleLoadedEvent -= LeadboltAdOnModuleLoaded;
            AppTrackerAndroid.onMediaFinishedEvent -= AppTrackerMediaFinishedEvent;
            AppTrackerAndroid.onModuleCachedEvent += LeadboltAdModuleCached;
            AppTrackerAndroid.onModuleFailedEvent += LeadboltAdOnModuleFailed;
            AppTrackerAndroid.onModuleClosedEvent += LeadboltAdOnModuleClosed;
            AppTrackerAndroid.onModuleLoadedEvent += LeadboltAdOnModuleLoaded;
            AppTrackerAndroid.onMediaFinishedEvent += AppTrackerMediaFinishedEvent;
        }

        void AppTrackerMediaFinishedEvent(bool b)
        {
            PreloadFullscreenAds();
        }

        void LeadboltAdOnModuleLoaded(string s)
        {
            // The loaded event is reported as the moment the ad is displayed.
            OnFullscreenAdDisplayed();
        }

        void LeadboltAdOnModuleClosed(string s)
        {
            // Dismissal is reported first, then a fresh module is cached for the next show.
            OnFullscreenAdDismissed();
            PreloadFullscreenAds();
        }

        void LeadboltAdOnModuleFailed(string err, string s, bool cashed)
        {
            // Only the error text is used; the other two arguments are ignored.
            Logger.Log(Logger.LogComponents.Ads, "LeadboltAdapter - Failed To Receive Ad Interstitial: " + err);
            IsFullscreenAdsReady = false;
        }

        void LeadboltAdModuleCached(string s)
        {
            Logger.Log(Logger.LogComponents.Ads, "LeadboltAdapter - Received Ad Interstitial");
            IsFullscreenAdsReady = true;
        }

        public override void RefreshBannerAds()
        {
        }

        public override void PreloadFullscreenAds()
        {
            Logger.Log(Logger.LogComponents.Ads, "LeadboltAdapter - PreloadFullscreenAds");
            IsFullscreenAdsReady = false;

            AppTrackerAndroid.loadModuleToCache(_locationCode);
        }

        public override void DisplayFullscreenAds()
        {
            Logger.Log(Logger.LogComponents.Ads, "LeadboltAdapter - DisplayFullscreenAds");
            // Readiness is neither checked nor cleared here; the preload that follows the close
            // clears it.
            AppTrackerAndroid.loadModule(_locationCode);
        }

        public override void DisplayRewardedAds()
        {
        }

        public override void EndSession()
        {
            // Ends the session started in StartSession; the agent object is left in the scene.
            AppTrackerAndroid.closeSession(false);
        }
    }
}
