/*
 * Chooses and shows banner, fullscreen and rewarded ads from several ad networks, following an XML
 * configuration downloaded at run time. The static AdsManager turns each /services/service entry
 * into an AdConfig with a weight range and allowed locations. It creates one AbstractAdsProvider
 * per network name and subscribes to that provider's events. Callers must run StartSession first:
 * it downloads the configuration if needed, starts every provider, then preloads fullscreen ads,
 * and the Show methods do nothing until it has set the session flag. Provider events update static
 * flags such as IsDisplayingFullscreenAds and are re-raised as AdsManager's own static events for
 * the UI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml;
using Ninject;
using Planet.Controller;
using Planet.Service.Options;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;
using Logger = Planet.Tools.Logger;

namespace Planet.Ads
{
    /// <summary>
    /// Base for network adapters. Subclasses set the readiness flags and call the protected On*
    /// raisers when their network reports something, and AdsManager subscribes to these events for
    /// every provider it registers.
    /// </summary>
    public abstract class AbstractAdsProvider
    {
        public event Action BannerAdDisplayed;
        public event Action BannerAdHid;
        public event Action BannerAdFailedToLoad;
        public event Action FullscreenAdDismissed;
        public event Action FullscreenAdDisplayed;
        public event Action BannerAdsReady;

        protected string BannerId;
        protected string FullscreenId;

        private bool _showingBanner;

        /// <summary>
        /// Write-only: the id lands in BannerId, which subclasses read; AdsManager sets it from the
        /// service's init text.
        /// </summary>
        public virtual string BannerAdId
        {
            set { BannerId = value; }
        }

        public virtual string FullscreenAdId
        {
            set { FullscreenId = value; }
        }

        /// <summary>
        /// Subclasses set these readiness flags, and AdsManager checks them before asking a
        /// provider to display or when reporting whether a fullscreen ad is cached.
        /// </summary>
        public virtual bool IsRewardedAdsReady { get; protected set; }

        public virtual bool IsBannerAdsReady { get; protected set; }

        public virtual bool IsFullscreenAdsReady { get; protected set; }

        /// <summary>
        /// Only records the showing state; raising BannerAdDisplayed through OnBannerAdDisplayed is
        /// left to the subclass once its network actually shows the banner.
        /// </summary>
        public virtual void DisplayBannerAds()
        {
            _showingBanner = true;
        }

        /// <summary>
        /// Raises BannerAdHid synchronously, so AdsManager clears its displayed flag within this
        /// call; OnBannerAdHid is private, so an override that skips the base call also skips that
        /// event.
        /// </summary>
        public virtual void HideBannerAds()
        {
            _showingBanner = false;

            OnBannerAdHid();
        }

        public abstract void DisplayFullscreenAds();
        public abstract void DisplayRewardedAds();


        public abstract void EndSession();

        public abstract void PreloadFullscreenAds();

        public abstract void RefreshBannerAds();

        public abstract void StartSession(bool isTestMode);

        protected virtual void OnBannerAdDisplayed()
        {
            // Copying the delegate to a local first means a handler that unsubscribes between the
            // null check and the call cannot cause a NullReferenceException; the other raisers
            // follow the same pattern.
            Action handler = BannerAdDisplayed;
            if (handler != null) handler();
        }

        protected void OnFullscreenAdDismissed()
        {
            Action handler = FullscreenAdDismissed;
            if (handler != null) handler();
        }

        protected void OnFullscreenAdDisplayed()
        {
            Action handler = FullscreenAdDisplayed;
            if (handler != null) handler();
        }

        private void OnBannerAdHid()
        {
            Action handler = BannerAdHid;
            if (handler != null) handler();
        }

        protected void OnBannerAdFailedToLoad()
        {
            // A failed load also ends the showing state before AdsManager hears of it.
            _showingBanner = false;

            Action handler = BannerAdFailedToLoad;
            if (handler != null) handler();
        }

        /// <summary>
        /// AdsManager uses this event to retry a banner request that found no ready provider.
        /// </summary>
        protected virtual void OnBannerAdsReady()
        {
            Action handler = BannerAdsReady;
            if (handler != null) handler();
        }
    }

    /// <summary>
    /// All state lives in static fields shared by every caller; the static constructor fixes the
    /// banner size and hooks the downloader before first use.
    /// </summary>
    public static class AdsManager
    {
        /// <summary>
        /// One service entry of the configuration. Start and End bound the slice (Start, End] of
        /// the weight scale used by GetActiveNetwork, and an empty Locations list makes the entry
        /// match any location in the Show methods.
        /// </summary>
        private class AdConfig
        {
            public string AdNetworkName { get; set; }
            public int End { get; set; }
            public string Init { get; set; }
            public int Start { get; set; }
            public int Weight { get; set; }
            public List<string> Locations;
            public OffsetDirection OffsetDirection { get; set; }
        }

        /// <summary>
        /// Which screen edge the banner sits on; the parser only assigns Top or Bottom, and
        /// AdsProviderOnBannerAdDisplayed throws for None.
        /// </summary>
        public enum OffsetDirection
        {
            None,
            Top,
            Bottom
        }

        private static bool _bannerAdDisplayed;
        private static bool _enabled = true;
        /// <summary>
        /// Set when a fullscreen ad is requested and cleared only when a provider reports
        /// dismissal, so further requests are ignored in between.
        /// </summary>
        private static bool _isGoingToDisplayFullscreenAds;
        private static bool _isSessionStarted;
        private static IOptionsService _optionsService;
        /// <summary>
        /// Config whose provider was last asked to show a banner; null means no banner is wanted,
        /// and banner-displayed events are dropped while it is null.
        /// </summary>
        private static AdConfig _shownConfig;

        private static readonly Dictionary<AdsTypes, List<AdConfig>> AdConfigs;
        private static readonly Dictionary<string, AbstractAdsProvider> AdsProviders;
        /// <summary>
        /// Minimum call count per ad type before ads show. Each parsed service overwrites its
        /// type's value, so the last entry of that type wins, and an entry without startfrom resets
        /// it to 0.
        /// </summary>
        private static readonly Dictionary<AdsTypes, int> AdStartFrom = new Dictionary<AdsTypes, int>
        {
            {AdsTypes.Banner, 0},
            {AdsTypes.Fullscreen, 0},
            {AdsTypes.Rewarded, 0}
        };

        /// <summary>
        /// Running end of each type's weight scale; every parsed entry advances it by weight + 1,
        /// which leaves a one-step gap between ranges.
        /// </summary>
        private static readonly Dictionary<AdsTypes, int> AdTotalWeights = new Dictionary<AdsTypes, int>
        {
            {AdsTypes.Banner, 0},
            {AdsTypes.Fullscreen, 0},
            {AdsTypes.Rewarded, 0}
        };

        private static readonly Downloader Downloader;

        private static readonly Vector2i BannerSizeInPx;

        /// <summary>
        /// Resolved from the injector when the static fields initialise; event raising for banner
        /// display and hide goes through its PerformAction.
        /// </summary>
        private static readonly IDelayedStartLauncher DelayedStartLauncher = ApplicationInjector.get().Get<IDelayedStartLauncher>();

        static AdsManager()
        {
            // Screens under 720 dp tall get a 320×50 dp banner and taller ones 730×90 dp, both
            // converted to whole pixels; X holds the width and Z the height.
            int heightInDp = DisplayMetricsUtil.PixelToDp(Screen.height);
            if (heightInDp < 720)
            {
                BannerSizeInPx = DisplayMetricsUtil.DpToPixelRound(new Vector2i(320, 50));

            }
            else
            {
                BannerSizeInPx = DisplayMetricsUtil.DpToPixelRound(new Vector2i(730, 90));
            }

            Logger.Log(Logger.LogComponents.Ads, string.Format("Height in Dp: {0}", heightInDp));

            AdConfigs = new Dictionary<AdsTypes, List<AdConfig>>();
            AdsProviders = new Dictionary<string, AbstractAdsProvider>();
            IsConfigAvailable = false;
            _isSessionStarted = false;
            IsDisplayingFullscreenAds = false;
            _isGoingToDisplayFullscreenAds = false;

            // Reuses a scene object named Downloader or instantiates the prefab; its
            // DownloadCompleted text feeds ParseAdsConfiguration, which is what fills AdConfigs
            // and AdsProviders.
            UnityEngine.Object downloaderObject = GameObject.Find("Downloader") ?? UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Downloader"));
            Downloader = ((GameObject)downloaderObject).GetComponent<Downloader>();
            Downloader.DownloadCompleted += ParseAdsConfiguration;
        }

        /// <summary>
        /// Arguments are the banner size in pixels, the close-button coordinates and the banner's
        /// side.
        /// </summary>
        public static event Action<Vector2i, Vector2i, OffsetDirection> BannerAdDisplayed;
        public static event Action BannerAdFailedToLoad;
        public static event Action BannerAdHid;
        public static event Action FullscreenAdDismissed;
        public static event Action FullscreenAdDisplayed;

        /// <summary>
        /// Height and side of the first banner entry parsed, the height scaled by
        /// Tools.Tools.NGUIScreenRatio; cleared by DisableAds.
        /// </summary>
        public static Couple<int, OffsetDirection> BannerConfiguration { get; private set; }

        public static bool IsConfigAvailable { get; set; }

        public static bool IsDisplayingFullscreenAds { get; private set; }

        /// <summary>
        /// True if any registered provider has a fullscreen ad ready, regardless of location;
        /// IsFullscreenAdCachedForLocation does the filtered check.
        /// </summary>
        public static bool IsFullscreenAdCached
        {
            get
            {
                return AdsProviders.Keys.Any(adsProvider => AdsProviders[adsProvider].IsFullscreenAdsReady);
            }
        }

        public static bool IsBannerAdDisplayed
        {
            get { return _bannerAdDisplayed; }
        }

        public static bool Enabled
        {
            get { return _enabled; }
        }

        /// <summary>
        /// Handler for every provider's BannerAdDisplayed: works out where the close button goes
        /// and forwards the event through the DelayedStartLauncher.
        /// </summary>
        private static void AdsProviderOnBannerAdDisplayed()
        {
            Logger.Log(Logger.LogComponents.Ads, "AdsManager - AdsProviderOnBannerAdDisplayed");
            // A display report that arrives after HideAllBannerAds cleared the config is treated
            // as not displayed.
            if (_shownConfig == null)
            {
                _bannerAdDisplayed = false;
                Logger.LogError(Logger.LogComponents.Ads, "_shownConfig is null!!! " + Thread.CurrentThread.ManagedThreadId);
                return;
            }
            _bannerAdDisplayed = true;

            Vector2i bannerSize = GetBannerSizeInPx();
            Logger.Log(Logger.LogComponents.Ads, "_shownConfig is Ok!!!" + Thread.CurrentThread.ManagedThreadId);
            Vector2i closeButtonCoordinates;
            OffsetDirection offsetDirection = _shownConfig.OffsetDirection;
            switch (offsetDirection)
            {
                // x is the right edge of a horizontally centred banner: screen width 1080 and
                // banner width 640 give (1080 + 640) * 0.5 = 860. A top banner puts the button at
                // the screen height, a bottom one at the banner height.
                case OffsetDirection.Top:
                    closeButtonCoordinates = new Vector2i((int)((Screen.width + bannerSize.X) * 0.5f), Screen.height);
                    break;
                case OffsetDirection.Bottom:
                    closeButtonCoordinates = new Vector2i((int)((Screen.width + bannerSize.X) * 0.5f), bannerSize.Z);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            // The config is checked again when the action runs, so a hide that clears it before
            // then suppresses the event.
            DelayedStartLauncher.PerformAction(() =>
            {
                if (_shownConfig != null)
                {
                    OnBannerAdDisplayed(bannerSize, closeButtonCoordinates, offsetDirection);
                }
            });
        }

        /// <summary>
        /// The flag clears at once, while the public event goes through the launcher like the
        /// displayed event.
        /// </summary>
        private static void AdsProviderOnBannerAdHid()
        {
            _bannerAdDisplayed = false;
            DelayedStartLauncher.PerformAction(OnBannerAdHid);
        }

        private static void AdsProviderOnBannerAdsReady()
        {
            // Acts only when a previous ShowBannerAd found no ready provider. The retry passes no
            // location, so only entries without a location list, or listing an empty name,
            // qualify.
            if (!_waitingForBannerAdsReady)
            {
                return;
            }
            _waitingForBannerAdsReady = false;
            ShowBannerAd();
        }

        /// <summary>
        /// Unlike hid and displayed, the failure is forwarded directly without the launcher.
        /// </summary>
        private static void AdsProviderOnBannerAdFailedToLoad()
        {
            _bannerAdDisplayed = false;
            OnBannerAdFailedToLoad();
        }

        /// <summary>
        /// Clearing both fullscreen flags is what lets ShowFullscreenAd request another ad.
        /// </summary>
        private static void AdsProviderOnFullscreenAdDismissed()
        {
            Logger.Log(Logger.LogComponents.Ads, "AdsManager - IsDisplayingFullscreenAds = false;");
            IsDisplayingFullscreenAds = false;
            _isGoingToDisplayFullscreenAds = false;
            Action handler = FullscreenAdDismissed;
            if (handler != null) handler();
        }

        /// <summary>
        /// IsDisplayingFullscreenAds becomes true only when a provider reports the display, not
        /// when the request is made.
        /// </summary>
        private static void AdsProviderOnFullscreenAdDisplayed()
        {
            Logger.Log(Logger.LogComponents.Ads, "AdsManager - IsDisplayingFullscreenAds = true;");
            IsDisplayingFullscreenAds = true;
            Action handler = FullscreenAdDisplayed;
            if (handler != null) handler();
        }

        /// <summary>
        /// Turns the downloaded XML into AdConfigs and providers. Each /services/service element
        /// needs init, weight, location and code children; code has the form network-type, and
        /// location is a comma list of name:flag pairs plus an optional startfrom:n.
        /// </summary>
        private static void ParseAdsConfiguration(string pageText)
        {
            if (!_enabled)
            {
                return;
            }
            Logger.Log(Logger.LogComponents.Ads, "ParseAdsConfiguration");

            try
            {
                var xmlDocument = new XmlDocument();
                // With no resolver, external entities and DTDs referenced by the text are not
                // fetched.
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(pageText);
                if (xmlDocument.DocumentElement == null)
                {
                    IsConfigAvailable = false;
                    return;
                }

                XmlNodeList xmlNodeList = xmlDocument.SelectNodes("/services/service");

                if (xmlNodeList == null)
                {
                    IsConfigAvailable = false;
                    return;
                }

                foreach (XmlElement node in xmlNodeList)
                {
                    // A missing child element or a non-numeric weight throws here, and the catch
                    // below marks the whole config unavailable; entries already added to AdConfigs
                    // and AdsProviders stay.
                    string init = node.GetElementsByTagName("init")[0].InnerText;

                    int weight = int.Parse(node.GetElementsByTagName("weight")[0].InnerText);

                    string location = node.GetElementsByTagName("location")[0].InnerText;

                    string code = node.GetElementsByTagName("code")[0].InnerText;

                    // For example, appodeal-banner gives network appodeal and type banner; a code
                    // without a dash throws on the second index.
                    string[] splittedCode = code.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    string networkName = splittedCode[0];
                    string adType = splittedCode[1];

                    int startfrom = 0;

                    // A new adapter is built for every entry, but only the first one per network
                    // is kept below; unknown names return null and the entry is skipped.
                    AbstractAdsProvider adsProdiver = GetAdsProdiver(networkName);

                    if (adsProdiver == null)
                    {
                        continue;
                    }

                    string[] amounts = location.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    var adsLocations = new List<string>();

                    // For example, 'startfrom:3, menu:1, shop:0' sets startfrom to 3 and allows
                    // only menu. A flag counts as on if it contains the digit 1, an unparsable
                    // startfrom leaves 0, and a pair without a colon throws.
                    foreach (string amountString in amounts)
                    {
                        string[] splitted = amountString.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

                        if (splitted[0].Trim() == "startfrom")
                        {
                            int.TryParse(splitted[1].Trim(), out startfrom);
                            continue;
                        }

                        if (splitted[1].Contains("1"))
                        {
                            adsLocations.Add(splitted[0].Trim());
                        }
                    }

                    AdsTypes type;
                    switch (adType)
                    {
                        case "banner":
                            {
                                type = AdsTypes.Banner;
                            }
                            break;
                        case "full":
                            {
                                type = AdsTypes.Fullscreen;
                            }
                            break;
                        case "rewarded":
                            {
                                type = AdsTypes.Rewarded;
                            }
                            break;
                        // Unrecognised types are treated as fullscreen.
                        default:
                            {
                                type = AdsTypes.Fullscreen;
                            }
                            break;
                    }
                    Logger.Log(Logger.LogComponents.Ads, "startFrom for " + adType + " is: " + startfrom);
                    AdStartFrom[type] = startfrom;


                    if (!AdConfigs.ContainsKey(type))
                    {
                        AdConfigs[type] = new List<AdConfig>();
                    }

                    // The side comes from the init text: containing bottom in any letter case
                    // means Bottom, anything else Top.
                    var bannerOffsetDirection = init.ToLower().Contains("bottom") ? OffsetDirection.Bottom : OffsetDirection.Top;

                    // With weights 3 and 5 in one type, the first entry gets (0, 3], the second
                    // (4, 9], and the total ends at 10.
                    AdConfigs[type].Add(new AdConfig { AdNetworkName = networkName, Weight = weight, Init = init, Locations = adsLocations, Start = AdTotalWeights[type], End = AdTotalWeights[type] + weight, OffsetDirection = bannerOffsetDirection });

                    // Only the first banner entry decides BannerConfiguration, and only while it
                    // is null.
                    if (type == AdsTypes.Banner && BannerConfiguration == null)
                    {
                        var bannerSize = BannerSizeInPx;
                        BannerConfiguration = new Couple<int, OffsetDirection>(MathU.CeilToInt(bannerSize.Z * Tools.Tools.NGUIScreenRatio), bannerOffsetDirection);
                    }

                    AdTotalWeights[type] += weight + 1;

                    // Subscribing only when the network is first added means each event reaches
                    // the handlers once, even if the network has several entries.
                    if (!AdsProviders.ContainsKey(networkName))
                    {
                        AdsProviders[networkName] = adsProdiver;

                        AdsProviders[networkName].FullscreenAdDismissed += AdsProviderOnFullscreenAdDismissed;
                        AdsProviders[networkName].FullscreenAdDisplayed += AdsProviderOnFullscreenAdDisplayed;

                        AdsProviders[networkName].BannerAdDisplayed += AdsProviderOnBannerAdDisplayed;
                        AdsProviders[networkName].BannerAdHid += AdsProviderOnBannerAdHid;

                        AdsProviders[networkName].BannerAdFailedToLoad += AdsProviderOnBannerAdFailedToLoad;
                        AdsProviders[networkName].BannerAdsReady += AdsProviderOnBannerAdsReady;


                        Logger.Log(Logger.LogComponents.Ads, "Added " + networkName);
                    }

                    // One provider per network holds both ids. Banner entries set the banner id
                    // and all others, rewarded included, set the fullscreen id; a later entry of
                    // the same kind overwrites an earlier one.
                    if (type == AdsTypes.Banner)
                    {
                        AdsProviders[networkName].BannerAdId = init;
                    }
                    else
                    {
                        AdsProviders[networkName].FullscreenAdId = init;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log(Logger.LogComponents.Ads, e.ToString());
                IsConfigAvailable = false;

                return;
            }

            // Reached only when every entry parsed; an empty service list still counts as
            // available.
            IsConfigAvailable = true;
        }

        /// <summary>
        /// Nothing in AdsManager sets _enabled back to true, so this is one-way: later Show,
        /// StartSession and parsing calls return at once.
        /// </summary>
        public static void DisableAds()
        {
            if (!_enabled)
            {
                return;
            }
            _enabled = false;

            HideAllBannerAds();

            BannerConfiguration = null;
            Logger.Log(Logger.LogComponents.Ads, "DisableAds");
        }

        /// <summary>
        /// Runs the callback immediately when a config is already parsed; otherwise it is handed to
        /// Downloader.StartDownload, and the callbacks used here re-check IsConfigAvailable
        /// themselves.
        /// </summary>
        public static void DownloadAdsConfiguration(Action callback)
        {
            Logger.Log(Logger.LogComponents.Ads, "DownloadAdsConfiguration");
            if (IsConfigAvailable)
            {
                callback();
            }
            else
            {
                Downloader.StartDownload(callback);
            }
        }

        /// <summary>
        /// Parsed configuration and providers are kept, so a later StartSession skips the download
        /// and restarts the same providers.
        /// </summary>
        public static void EndSession()
        {
            foreach (string key in AdsProviders.Keys)
            {
                if (AdsProviders[key] != null)
                {
                    AdsProviders[key].EndSession();
                }
            }

            _isSessionStarted = false;
        }

        public static Vector2i GetBannerSizeInPx()
        {
            return BannerSizeInPx;
        }

        /// <summary>
        /// Set when ShowBannerAd met a candidate whose banner was not ready; the next
        /// BannerAdsReady from any provider then retries ShowBannerAd.
        /// </summary>
        private static bool _waitingForBannerAdsReady;

        public static void HideAllBannerAds()
        {
            // Cleared before the early return so a pending ready event cannot bring a banner back
            // after a hide.
            _waitingForBannerAdsReady = false;
            if (!IsConfigAvailable || !_isSessionStarted)
            {
                return;
            }
            Logger.Log(Logger.LogComponents.Ads, "AdsManager - Hide All Banner Ads");
            // Clearing the config also drops any banner-displayed event the launcher has yet to
            // run.
            _shownConfig = null;
            Logger.Log(Logger.LogComponents.Ads, " _shownConfig = null;");
 
            foreach (string key in AdsProviders.Keys)
            {
                if (AdsProviders[key] != null)
                {
                    AdsProviders[key].HideBannerAds();
                }
            }
        }

        /// <summary>
        /// Unlike the Show methods, only entries that name the location count here; entries with an
        /// empty location list are not considered.
        /// </summary>
        public static bool IsFullscreenAdCachedForLocation(string location)
        {
            if (AdConfigs == null)
            {
                return false;
            }

            if (!AdConfigs.ContainsKey(AdsTypes.Fullscreen))
            {
                return false;
            }

            var neededNetworks = new List<string>();
            foreach (AdConfig adConfig in AdConfigs[AdsTypes.Fullscreen])
            {
                if (adConfig.Locations.Contains(location))
                {
                    neededNetworks.Add(adConfig.AdNetworkName);
                }
            }
            bool isAdCached = false;

            if (AdsProviders != null)
            {
                foreach (string adsProvider in AdsProviders.Keys)
                {
                    if (AdsProviders[adsProvider].IsFullscreenAdsReady && neededNetworks.Contains(adsProvider))
                    {
                        isAdCached = true;
                        break;
                    }
                }
            }
            else
            {
                return false;
            }

            return isAdCached;
        }

        /// <summary>
        /// Asks every registered provider to preload, not only those with fullscreen entries.
        /// </summary>
        public static void PreloadFullscreenAd()
        {
            if (!_isSessionStarted || !IsConfigAvailable)
            {
                return;
            }

            foreach (string key in AdsProviders.Keys)
            {
                if (AdsProviders[key] != null)
                {
                    AdsProviders[key].PreloadFullscreenAds();
                }
            }
        }

        /// <summary>
        /// Shows a banner for the location, downloading the config first if needed; with a banner
        /// already up it only re-raises BannerAdDisplayed with the current layout.
        /// </summary>
        public static void ShowBannerAd(string location = "")
        {
            if (!_enabled)
            {
                return;
            }
			if (_bannerAdDisplayed) 
			{
				Logger.Log(Logger.LogComponents.Ads, "AdsManager - ShowBannerAd - banner already displayed");
				AdsProviderOnBannerAdDisplayed();
				return;
			}
            // The checks are repeated inside the action because it may run later, after a
            // download.
            Action act = () =>
            {
                if (!IsConfigAvailable || !_isSessionStarted)
                {
                    return;
                }
                if (!AdConfigs.ContainsKey(AdsTypes.Banner))
                {
                    return;
                }
                if (!_enabled)
                {
                    return;
                }
                // The count is persisted through the options service and incremented on every
                // attempt that gets this far, so with startfrom 3 the first two calls are skipped
                // and the third shows.
                _optionsService.SetBannerAdsCallsCount(_optionsService.Options.BannerAdsCallsCount + 1);
                if (_optionsService.Options.BannerAdsCallsCount < AdStartFrom[AdsTypes.Banner])
                {
                    Logger.Log(Logger.LogComponents.Ads,
                        string.Format("Skipping displaying Fullscreen _optionsService.Options.BannerAdsCallsCount: {0}; AdStartFrom[AdsTypes.Banner]{1}",
                        _optionsService.Options.BannerAdsCallsCount, AdStartFrom[AdsTypes.Banner]));
                    return;
                }

                // Entries for this location or with no location list, heaviest first; the first
                // whose provider is ready is shown.
                List<AdConfig> adConfigs = AdConfigs[AdsTypes.Banner].Where(a => a.Locations.Contains(location) || a.Locations.Count == 0).OrderByDescending(a => a.Weight).ToList();
                Logger.Log(Logger.LogComponents.Ads, "AdsManager - Showing Banner Ad");
                _waitingForBannerAdsReady = false;
                foreach (AdConfig adsConfig in adConfigs)
                {
                    if (!AdsProviders.ContainsKey(adsConfig.AdNetworkName))
                    {
                        continue;
                    }

                    if (AdsProviders[adsConfig.AdNetworkName].IsBannerAdsReady)
                    {
                        _shownConfig = adsConfig;
                        AdsProviders[adsConfig.AdNetworkName].DisplayBannerAds();
                        Logger.Log(Logger.LogComponents.Ads,"_shownConfig = adsConfig; : "+ _shownConfig);
                        break;
                    }
                    // Any candidate that was not ready marks the request as waiting for
                    // AdsProviderOnBannerAdsReady.
                    _waitingForBannerAdsReady = true;
                }
            };

            if (IsConfigAvailable)
            {
                act();
            }
            else
            {
                DownloadAdsConfiguration(act);
            }
        }

        /// <summary>
        /// Requires a started session even before any download, unlike ShowBannerAd, whose action
        /// checks the same thing later.
        /// </summary>
        public static void ShowFullscreenAd(string location = "")
        {
            if (!_enabled)
            {
                return;
            }
            if (!_isSessionStarted)
            {
                return;
            }
            Action act = () =>
            {
                if (!IsConfigAvailable || !_isSessionStarted)
                {
                    return;
                }
                if (!AdConfigs.ContainsKey(AdsTypes.Fullscreen))
                {
                    return;
                }
                _optionsService.SetFullscreenAdsCallsCount(_optionsService.Options.FullscreenAdsCallsCount + 1);
                if (_optionsService.Options.FullscreenAdsCallsCount < AdStartFrom[AdsTypes.Fullscreen])
                {
                    Logger.Log(Logger.LogComponents.Ads, "Skipping displaying Fullscreen _optionsService.Options.FullscreenAdsCallsCount: " + _optionsService.Options.FullscreenAdsCallsCount + "; AdStartFrom[AdsTypes.Fullscreen]" +
                                                    AdStartFrom[AdsTypes.Fullscreen]);
                    return;
                }

                // A display already requested but not yet dismissed blocks new ones, though the
                // call count above has still been incremented.
                if(_isGoingToDisplayFullscreenAds)
                {
                    return;
                }

                // A weighted random pick across all fullscreen entries, ignoring location, gets
                // the first chance.
                if(DisplayWeightedRandomFullscreenAd())
                {
                    return;
                }

                List<AdConfig> adConfigs = AdConfigs[AdsTypes.Fullscreen].Where(a => a.Locations.Contains(location) || a.Locations.Count == 0).OrderByDescending(a => a.Weight).ToList();
                Logger.Log(Logger.LogComponents.Ads, "AdsManager - Showing Fullscreen Ad");

                // Fallback: the heaviest matching entry with a ready ad is shown, and each unready
                // provider passed on the way is asked to preload.
                foreach (AdConfig adsConfig in adConfigs)
                {
                    if (!AdsProviders.ContainsKey(adsConfig.AdNetworkName))
                    {
                        continue;
                    }

                    if (AdsProviders[adsConfig.AdNetworkName].IsFullscreenAdsReady)
                    {
                        _isGoingToDisplayFullscreenAds = true;
                        AdsProviders[adsConfig.AdNetworkName].DisplayFullscreenAds();
                        break;
                    }

                    AdsProviders[adsConfig.AdNetworkName].PreloadFullscreenAds();
                }
            };

            if (IsConfigAvailable)
            {
                act();
            }
            else
            {
                DownloadAdsConfiguration(act);
            }
        }
        
        /// <summary>
        /// Stores the options service even when a session is running. The Show actions read it and
        /// proceed only once _isSessionStarted is set, which happens after this assignment.
        /// </summary>
        public static void StartSession(bool isTestMode, IOptionsService optionsService)
        {
            if (!_enabled)
            {
                return;
            }

            _optionsService = optionsService;

            if (_isSessionStarted)
            {
                return;
            }

            DownloadAdsConfiguration(() =>
            {
                if (!IsConfigAvailable)
                {
                    return;
                }

                foreach (string key in AdsProviders.Keys)
                {
                    if (AdsProviders[key] != null)
                    {
                        // Failures from one provider are swallowed so the others still start and
                        // the session is still marked started.
                        try
                        {
                            AdsProviders[key].StartSession(isTestMode);
                        }
                        catch
                        {
                        }
                    }
                }

                Logger.Log(Logger.LogComponents.Ads, "Session Started");
                _isSessionStarted = true;
                PreloadFullscreenAd();
            });
        }

        public static void TrackConversion()
        {
        }

        /// <summary>
        /// Returns false, letting ShowFullscreenAd fall back to its ordered list, when the draw
        /// hits no registered network or the drawn provider has nothing ready. After displaying, it
        /// immediately asks the same provider to preload the next ad.
        /// </summary>
        private static bool DisplayWeightedRandomFullscreenAd()
        {
            string networkName = GetActiveNetwork(AdsTypes.Fullscreen);
            Logger.Log(Logger.LogComponents.Ads, "DisplayWeightedRandomFullscreenAd networkName: " + networkName);
			if(!AdsProviders.ContainsKey(networkName))
			{
                Logger.Log(Logger.LogComponents.Ads, "AdsProviders.ContainsKey(networkName): " + AdsProviders.ContainsKey(networkName));
			    return false;
			}

            if (!AdsProviders[networkName].IsFullscreenAdsReady)
            {
                return false;
            }

            _isGoingToDisplayFullscreenAds = true;
            AdsProviders[networkName].DisplayFullscreenAds();

            
			AdsProviders[networkName].PreloadFullscreenAds();

            return true;
            
        }

        /// <summary>
        /// Draws from 1 to total − 1, since Random.Next excludes its upper bound, and returns the
        /// entry whose (Start, End] holds the draw. With ranges (0, 3] and (4, 9] and total 10,
        /// draws 1–3 pick the first, 5–9 the second, and 4 returns an empty string.
        /// </summary>
        private static string GetActiveNetwork(AdsTypes type)
        {
            if (AdTotalWeights[type] <= 0)
            {
                return string.Empty;
            }

            var rnd = new System.Random();

            int random = rnd.Next(1, AdTotalWeights[type]);

            foreach (AdConfig adConfig in AdConfigs[type])
            {
                if (random > adConfig.Start && random <= adConfig.End)
                {
                    return adConfig.AdNetworkName;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Maps the network part of a code to a new adapter instance; any other name gives null.
        /// </summary>
        private static AbstractAdsProvider GetAdsProdiver(string adName)
        {
            switch (adName)
            {
                case "millenial":
                    return new MmediaAdapter(ApplicationInjector.get().Get<IDelayedStartLauncher>());
                case "flurry":
                    return new FlurryAdapter();
                case "leadbolt":
                    return new LeadboltAdapter();
                case "appodeal":
                    return new AppodealAdapter();
                case "unityads":
                    return new global::UnityAdsAdapter();
                default:
                    return null;
            }
        }

        private static void OnBannerAdDisplayed(Vector2i bannerSize, Vector2i closeButtonCoordinates, OffsetDirection offsetDirection)
        {
            Action<Vector2i, Vector2i, OffsetDirection> handler = BannerAdDisplayed;
            if (handler != null) handler(bannerSize, closeButtonCoordinates, offsetDirection);
        }

        private static void OnBannerAdHid()
        {
            Action handler = BannerAdHid;
            if (handler != null) handler();
        }

        private static void OnBannerAdFailedToLoad()
        {
            Action handler = BannerAdFailedToLoad;
            if (handler != null) handler();
        }
    }
}
