/*
 * Adapts the FlurryAd singleton and its FlurryAdAgent scene object to AbstractAdsProvider.
 * Ad-space ids are stored on this adapter and copied to the agent in one of two ways: the setters
 * copy them when the agent already exists, and StartSession copies them when it creates the agent
 * from its prefab. Fullscreen readiness is a flag driven by the agent's static interstitial
 * events: each preload clears it, a receipt sets it and a failure clears it. Banners are reported
 * ready for the whole session and are loaded only when displayed.
 */
using Planet.Tools;
using UnityEngine;

namespace Planet.Ads
{
    public class FlurryAdapter : AbstractAdsProvider
    {
        public FlurryAdapter()
        {
            BannerId = "PLNT-banner";
            FullscreenId = "PLNT-video";
        }

        public override string BannerAdId
        {
            set
            {
                // The id is stored even when no agent exists yet, so StartSession can copy it when
                // it creates the agent.
                BannerId = value;
                if (GameObject.Find("FlurryAdAgent") != null)
                    GameObject.Find("FlurryAdAgent").GetComponent<FlurryAdAgent>().adSpaceTopBannerAndroid = BannerId;
            }
        }

        public override string FullscreenAdId
        {
            set
            {
                FullscreenId = value;
                if (GameObject.Find("FlurryAdAgent") != null)
                    GameObject.Find("FlurryAdAgent").GetComponent<FlurryAdAgent>().adSpaceFullScreenAndroid = FullscreenId;
            }
        }

        void FlurryAdAgentOnDismissScreenInterstitial()
        {
            OnFullscreenAdDismissed();
        }

        void FlurryAdAgentOnFailedToReceiveAdInterstitial(string err)
        {
            Logger.Log(Logger.LogComponents.Ads, "FlurryAdAgent - Failed To Receive Ad Interstitial: " + err);
            IsFullscreenAdsReady = false;
        }

        void FlurryAdAgentOnPresentScreenInterstitial()
        {
            OnFullscreenAdDisplayed();
        }

        void FlurryAdAgentOnReceiveAdInterstitial()
        {
            Logger.Log(Logger.LogComponents.Ads, "FlurryAdAgent - Received Ad Interstitial");
            // This handler is the only place fullscreen readiness becomes true; presentation and
            // dismissal leave the flag alone.
            IsFullscreenAdsReady = true;
        }

        public override void DisplayBannerAds()
        {
            // Loads and shows in one call at a fixed size and centered layout, so there is no
            // separate banner preload and RefreshBannerAds does nothing.
            FlurryAd.Instance().LoadBannerAd(FlurryAd.BannerAdType.ADDUP_320X50, FlurryAd.AdLayout.CENTER, false);
            base.DisplayBannerAds();
        }

        public override void DisplayFullscreenAds()
        {
            Logger.Log(Logger.LogComponents.Ads, "Showing Flurry fullscreen ads");
            FlurryAd.Instance().ShowInterstitialAd();
            // The next interstitial is requested right after showing, which clears readiness until
            // a new one is received.
            PreloadFullscreenAds();
        }

        public override void DisplayRewardedAds()
        {
        }

        public override void EndSession()
        {
            FlurryAd.Instance().DisableAd();
        }

        public override void HideBannerAds()
        {
            FlurryAd.Instance().HideBannerAd();
            base.HideBannerAds();
        }

        public override void PreloadFullscreenAds()
        {
            Logger.Log(Logger.LogComponents.Ads, "Flurry - PreloadFullscreenAds");
            IsFullscreenAdsReady = false;
            FlurryAd.Instance().LoadInterstitialAd(true);
        }

        public override void RefreshBannerAds()
        {
        }

        public override void StartSession(bool isTestMode)
        {
            // Nothing else in this adapter changes banner readiness, so it stays true for the
            // session.
            IsBannerAdsReady = true;
            IsFullscreenAdsReady = false;

            if (GameObject.Find("FlurryAdAgent") == null)
            {
                // Object here is UnityEngine.Object. The prefab must be a GameObject carrying
                // FlurryAdAgent, and the rename lets later Find calls locate it.
                var obj = Object.Instantiate(Resources.Load("FlurryAdAgent"));
                obj.name = "FlurryAdAgent";
                (obj as GameObject).GetComponent<FlurryAdAgent>().adSpaceTopBannerAndroid = BannerId;
                (obj as GameObject).GetComponent<FlurryAdAgent>().adSpaceFullScreenAndroid = FullscreenId;
                (obj as GameObject).GetComponent<FlurryAdAgent>().apiKeyAndroid = "YOUR_FLURRY_API_KEY";
                (obj as GameObject).GetComponent<FlurryAdAgent>().testMode = isTestMode;
            }

            // Enables the SDK on every session start; EndSession reverses this with DisableAd.
            FlurryAd.Instance().EnableAd();
            // These are static events, so handlers stay attached across sessions; each is removed
            // before it is added, so a repeated StartSession keeps one of each.
            FlurryAdAgent.OnFailedToReceiveAdInterstitial -= FlurryAdAgentOnFailedToReceiveAdInterstitial;
            FlurryAdAgent.OnReceiveAdInterstitial -= FlurryAdAgentOnReceiveAdInterstitial;
            FlurryAdAgent.OnPresentScreenInterstitial -= FlurryAdAgentOnPresentScreenInterstitial;
            FlurryAdAgent.OnDismissScreenInterstitial -= FlurryAdAgentOnDismissScreenInterstitial;
            FlurryAdAgent.OnFailedToReceiveAdInterstitial += FlurryAdAgentOnFailedToReceiveAdInterstitial;
            FlurryAdAgent.OnReceiveAdInterstitial += FlurryAdAgentOnReceiveAdInterstitial;
            FlurryAdAgent.OnPresentScreenInterstitial += FlurryAdAgentOnPresentScreenInterstitial;
            FlurryAdAgent.OnDismissScreenInterstitial += FlurryAdAgentOnDismissScreenInterstitial;
        }
    }
}
