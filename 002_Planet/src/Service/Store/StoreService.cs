/*
 * Runs the game's store. It covers in-game exchanges, which are skins, skin packs, ad removal and
 * teleport scrolls settled by the server, and real-money coin purchases made through Unibill. The
 * constructor subscribes to server events and Unibiller callbacks, then initialises purchases.
 * That step waits for protocol settings if needed, registers the products with Unibiller and
 * re-sends every saved receipt to the server, with a timer that retries. A coin purchase flows
 * from Purchase to Unibiller, then to UnibillerOnPurchased, which saves the receipt and sends it,
 * and finally to the server's success or failure event, which clears or keeps that receipt.
 * Exchanges are rebuilt from client defaults and protocol settings by InitializeExchanges, which
 * runs again on every localization change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Timers;
using global::Planet.Ads;
using global::Planet.Enums;
using global::Planet.Enums.Store;
using global::Planet.Model.Options;
using global::Planet.Model.Store;
using global::Planet.Service.Localization;
using global::Planet.Service.ModalWindowsService;
using global::Planet.Service.Network;
using global::Planet.Service.Options;
using global::Planet.Service.Skin;
using global::Planet.Tools;
using JetBrains.Annotations;
using protocol;
using Unibill;
using Unibill.Impl;

namespace Planet.Service.Store
{
    internal class StoreService : IStoreService
    {
        private readonly IAccount _account;
        private readonly IOptionsService _optionsService;
        private readonly IProcessActionService _processActionService;
        private readonly ISetupProtocolSettings _protocolSettings;
        private readonly ISkinService _skinService;
        /// <summary>
        /// Created in InitializePurchases with PurchaseValidationRetryInterval in milliseconds.
        /// Each Elapsed re-sends all stored receipts, and it stops once none are pending.
        /// </summary>
        private Timer _timer;
        private readonly IWindowsService _windowsService;
        /// <summary>
        /// Receipts sent in the latest ProcessDeferredPurchases pass. The list is rebuilt on every
        /// pass, and entries leave it when the server confirms them.
        /// </summary>
        private List<String> _processingDeferredPurchases;
        /// <summary>
        /// Computed on the first read after Exchanges exists and kept afterwards. Null means not
        /// yet computed.
        /// </summary>
        private bool? _removeAdsExchangeAvailable;
        private bool _removeAdsPurchased;

        /// <summary>
        /// Handlers are attached before InitializePurchases, so a ready callback raised by
        /// Unibiller.Initialise reaches UnibillerOnBillerReady.
        /// </summary>
        public StoreService(IProcessActionService processActionService, IProcessEventService processEventService,
            ISetupProtocolSettings protocolSettings, IAccount account, ISkinService skinService,
            IOptionsService optionsService, IWindowsService windowsService, ILocalizationService localizationService)
        {
            _protocolSettings = protocolSettings;
            _account = account;
            _skinService = skinService;
            _optionsService = optionsService;
            _windowsService = windowsService;
            _processActionService = processActionService;

            processEventService.ExchangeFailedEvent += ProcessEventServiceOnExchangeFailedEvent;
            processEventService.ExchangeSucceededEvent += ProcessEventServiceOnExchangeSucceededEvent;
            processEventService.PurchaseFailed += ProcessEventServiceOnPurchaseFailed;
            processEventService.PurchaseSucceeded += ProcessEventServiceOnPurchaseSucceeded;
            processEventService.ProductsUpdated += ProcessEventServiceOnProductsUpdated;
           
            Unibiller.onBillerReady += UnibillerOnBillerReady;
            Unibiller.onTransactionsRestored += UnibillerOnTransactionsRestored;
            Unibiller.onPurchaseFailed += UnibillerOnPurchaseFailed;
            Unibiller.onPurchaseCompleteEvent += UnibillerOnPurchased;
            Unibiller.onPurchaseDeferred += UnibillerOnOnPurchaseDeferred;
            
            localizationService.LocalizationChanged += LocalizationServiceOnLocalizationChanged;

            InitializePurchases();
        }

        /// <summary>
        /// Carries the item, the server's error and the available inventory space the server
        /// reported.
        /// </summary>
        public event Action<IExchangeStoreItem, ActionError, Int32> ExchangeFailed;
        public event Action<IExchangeStoreItem> ExchangeSuccess;

        /// <summary>
        /// Raised for the UserCancelled and CorruptData failure reasons.
        /// </summary>
        public event Action<IPurchaseStoreItem> PurchaseCanceled;
        public event Action<IPurchaseStoreItem> PurchaseSuccess;

        public event Action<UnibillState> Ready;

        /// <summary>
        /// The Boolean is the server's shouldRetry flag. When it is true, the receipt stays saved
        /// for resending.
        /// </summary>
        public event Action<IPurchaseStoreItem, Boolean> ServerPurchaseFailed;

        /// <summary>
        /// Raised when the platform store reports a failure, or when a completed purchase arrives
        /// without a receipt.
        /// </summary>
        public event Action<IPurchaseStoreItem> StorePurchaseFailed;

        public event Action TransactionRestored;

        /// <summary>
        /// Cleared by Purchase and set by any server purchase success, including successes for
        /// resent receipts.
        /// </summary>
        public Boolean LastPurchaseSucceeded { get; private set; }

        /// <summary>
        /// Set when Unibiller reports ready. It is false if the state is CRITICAL_ERROR, which
        /// includes the case where no purchasable products were found.
        /// </summary>
        public Boolean CoinsStoreReady { get; private set; }

        /// <summary>
        /// Client-only pack with id -1. It is null only before the first InitializeExchanges call,
        /// which that method uses to subscribe to account updates just once.
        /// </summary>
        public IExchangeStoreItem DefaultSkinPack { get; private set; }
        public List<IExchangeStoreItem> Exchanges { get; private set; }

        public List<IPurchaseStoreItem> Purchases { get; private set; }

        /// <summary>
        /// False while Exchanges has not been built. Otherwise it is true when any item has type
        /// RemoveAds.
        /// </summary>
        public Boolean RemoveAdsExchangeAvailable
        {
            get
            {
                if (Exchanges == null)
                {
                    return false;
                }
                return (_removeAdsExchangeAvailable ?? (_removeAdsExchangeAvailable = Exchanges.Any(i => i.Type == ClientExchangeType.RemoveAds))).Value;
            }
        }

        public Boolean RemoveAdsPurchased
        {
            get { return _removeAdsPurchased; }
            // Setting true calls AdsManager.DisableAds on every assignment. Setting false only
            // changes the flag and does not turn ads back on.
            private set
            {
                if (value)
                {
                    AdsManager.DisableAds();
                }

                _removeAdsPurchased = value;
            }
        }
        
        /// <summary>
        /// Copied from protocol settings in UnibillerOnBillerReady, so it is false until the biller
        /// is ready.
        /// </summary>
        public Boolean RemoveAdsWithAnyPurchase { get; private set; }

        /// <summary>
        /// Only sends the request. The outcome comes back through the server's exchange succeeded
        /// or failed events.
        /// </summary>
        public void Exchange(Int32 exchangeId, Int32 amount = 1)
        {
            _processActionService.ExchangeAction(exchangeId, amount);
        }
        /// <summary>
        /// Rebuilds Exchanges from scratch each call. It adds two client-only items, one item per
        /// Skin enum value, and one item per protocol exchange, then hands the list to the skin
        /// service.
        /// </summary>
        public void InitializeExchanges()
        {
            if (DefaultSkinPack == null)
            {
                _account.Updated += AccountOnUpdated;
            }

            DefaultSkinPack = new DefaultExchangeStoreItem(-1, "Default", LangResources.Skins.Default, 0,
                ClientExchangeType.SkinPack);

            Exchanges = new List<IExchangeStoreItem>
            {
                DefaultSkinPack,
                new DefaultExchangeStoreItem(-2, ClientExchangeType.RentChunk.ToString(),
                    LangResources.ChunkRent.RentChunk, 0, ClientExchangeType.RentChunk)
            };

            // Each Skin enum value becomes an item whose id is the enum's integer value.
            foreach (global::Planet.Enums.Skin skin in Enum.GetValues(typeof(global::Planet.Enums.Skin)))
            {
                Exchanges.Add(new DefaultExchangeStoreItem((int)skin, skin.ToString(), LangResources.Get(skin.ToString(), "Skins"), -1, ClientExchangeType.Skin));
            }

            // Protocol exchanges are mapped by type. Unknown types are logged and skipped because
            // clientExchange stays null.
            foreach (pExchange cExchange in _protocolSettings.Exchanges)
            {
                ExchangeStoreItem clientExchange = null;

                switch (cExchange.type)
                {
                    case ExchangeType.REMOVE_ADS:
                        String key = LangResources.Store.RemoveAds;

                        // Owned when the account has exchanged this id. Ownership also switches
                        // ads off through RemoveAdsPurchased.
                        Boolean purchased = _account.ExchangedItems.Any(p => p.exchange_id == cExchange.id);

                        if (purchased)
                        {
                            RemoveAdsPurchased = true;
                        }

                        clientExchange = new ExchangeStoreItem(cExchange, key, purchased);
                        break;
                    // A pack counts as owned if it was exchanged directly, or if every child
                    // exchange (parent_id equal to the pack id) was. For example, with pack 10 and
                    // children 11 and 12, owning 11 and 12 gives true, while owning only 11 gives
                    // false. A pack with no children counts as owned, since the loop never clears
                    // the flag.
                    case ExchangeType.SKIN_PACK:
                        key = LangResources.Get(cExchange.key, "Skins");
                        purchased = _account.ExchangedItems.Any(p => p.exchange_id == cExchange.id);
                        if (!purchased)
                        {
                            IEnumerable<pExchange> childs =
                                _protocolSettings.Exchanges.Where(t => t.parent_id == cExchange.id);

                            purchased = true;

                            foreach (pExchange cSkin in childs)
                            {
                                if (_account.ExchangedItems.Any(p => p.exchange_id == cSkin.id))
                                {
                                    continue;
                                }

                                purchased = false;
                                break;
                            }
                        }

                        clientExchange = new ExchangeStoreItem(cExchange, key, purchased);
                        break;
                    // A skin is owned if the account exchanged it or its parent pack.
                    case ExchangeType.SKIN:
                        key = LangResources.Get(cExchange.key, "Skins");

                        purchased =
                            _account.ExchangedItems.Any(p => p.exchange_id == cExchange.id || p.exchange_id == cExchange.parent_id);

                        clientExchange = new ExchangeStoreItem(cExchange, key, purchased);

                        break;
                    // Teleport scrolls are quantitative, so no owned flag is computed for them.
                    case ExchangeType.TELEPORT_SCROLL:
                        key = LangResources.Items.TeleportScroll;
                        clientExchange = new QuantitativeExchangeStoreItem(cExchange, key);
                        break;
                    default:
                        Logger.LogError(Logger.LogComponents.Store, string.Format("There is unknown ClientExchangeType: {0}",
                            cExchange.type));
                        break;
                }

                if (clientExchange != null)
                {
                    Exchanges.Add(clientExchange);
                }
            }

            _skinService.Initialize(Exchanges);
        }
       
        /// <summary>
        /// Clears LastPurchaseSucceeded before anything else. If Unibiller is not initialised it
        /// only logs and returns, and no event is raised. Otherwise the result arrives through the
        /// Unibiller callbacks.
        /// </summary>
        public void Purchase(String id)
        {
            LastPurchaseSucceeded = false;
            if (!Unibiller.Initialised)
            {
                Logger.LogError(Logger.LogComponents.Store, "Unibiller isn't initialized");
                return;
            }

            Unibiller.initiatePurchase(id, String.Empty);
        }

        /// <summary>
        /// Sets each item's Purchased from an exact id match only, so a flag can also turn false
        /// here. The pack and child rules of InitializeExchanges are not applied.
        /// RemoveAdsPurchased is only ever raised to true.
        /// </summary>
        private void AccountOnUpdated()
        {
            foreach (IExchangeStoreItem exchangeStoreItem in Exchanges)
            {
                Boolean purchased = _account.ExchangedItems.Any(i => i.exchange_id == exchangeStoreItem.Id);
                exchangeStoreItem.Purchased = purchased;
                if (purchased && exchangeStoreItem.Type == ClientExchangeType.RemoveAds)
                {
                    RemoveAdsPurchased = true;
                }
            }
        }

        /// <summary>
        /// Rebuilding re-reads the LangResources strings, so item names follow the new language.
        /// </summary>
        private void LocalizationServiceOnLocalizationChanged()
        {
            InitializeExchanges();
        }
        /// <summary>
        /// First throws if exchangeId is not in Exchanges.
        /// </summary>
        private void ProcessEventServiceOnExchangeFailedEvent(ActionError actionError, Int32 exchangeId, Int32 availableInventorySpace)
        {
            Logger.Log(Logger.LogComponents.Store, string.Format("OnExchangeFailedEvent [error:{0} exchangeId:{1}]", actionError, exchangeId));
            OnExchangeFailed(Exchanges.First(p => p.Id == exchangeId), actionError, availableInventorySpace);
        }

        private void ProcessEventServiceOnExchangeSucceededEvent(Int32 exchangeId)
        {
            Logger.Log(Logger.LogComponents.Store, string.Format("OnExchangeSucceededEvent [exchangeId:{0}]", exchangeId));
           
            IExchangeStoreItem exchange = Exchanges.First(p => p.Id == exchangeId);
            // The flag is set before UpdateExchanges, so the sibling check for a skin already
            // counts this item as owned.
            exchange.Purchased = true;
            UpdateExchanges(exchange);

            OnExchangeSuccess(exchange);
            // Reports the exchange type and key to Flurry analytics.
            Flurry.LogEventWithParameters("ExchangeSucceeded", new Dictionary<string, string>() {{"ExchangeType", exchange.Type.ToString()}, {"ExchangeKey", exchange.Key}});
        }

        /// <summary>
        /// Re-registers products with Unibiller. Purchases is rebuilt when the next ready callback
        /// arrives.
        /// </summary>
        private void ProcessEventServiceOnProductsUpdated(List<pProduct> pProducts)
        {
            _protocolSettings.UpdateProducts(pProducts);
            InitializeUnibiller();
        }

        /// <summary>
        /// The receipt must be a key in DeferredPurchases, and its sku must be in Purchases, or the
        /// lookups throw. On retry the receipt stays saved and the timer resends it. Otherwise the
        /// receipt is dropped and the change persisted.
        /// </summary>
        private void ProcessEventServiceOnPurchaseFailed(ActionError actionError, String receipt, Boolean shouldRetry)
        {
            Logger.Log(Logger.LogComponents.Store, string.Format("OnPurchaseFailed [error:{0} receiptId:{1} shouldRetry:{2}]", actionError, receipt, shouldRetry));

            String sku = _optionsService.Options.DeferredPurchases[receipt];
            IPurchaseStoreItem purchase = Purchases.First(p => p.Sku == sku);
            if (shouldRetry)
            {
                if (!_timer.Enabled)
                {
                    _timer.Start();
                }
            }
            else
            {
                _optionsService.Options.DeferredPurchases.Remove(receipt);
                _optionsService.SetDeferredPurchases(_optionsService.Options.DeferredPurchases);
            }

            OnServerPurchaseFailed(purchase, shouldRetry);
        }

        /// <summary>
        /// Raises PurchaseSuccess once per product id. The item is null for an unknown id, or once
        /// with null when the list is empty. The receipt is removed from storage in every case at
        /// the end.
        /// </summary>
        private void ProcessEventServiceOnPurchaseSucceeded(String receipt, List<Int32> productIds)
        {
            LastPurchaseSucceeded = true;
            if (productIds.Count == 0)
            {
                Logger.Log(Logger.LogComponents.Store, string.Format("OnPurchaseSucceeded !(productIds.Count == 0)! [receiptId:{0}]", receipt));
                OnPurchaseSuccess(null);
            }
            else
            {
                foreach (Int32 productId in productIds)
                {
                    Logger.Log(Logger.LogComponents.Store, string.Format("OnPurchaseSucceeded [receiptId:{0} productId:{1}]", receipt, productId));

                    IPurchaseStoreItem purchase = Purchases.FirstOrDefault(p => p.Id == productId);
                    OnPurchaseSuccess(purchase);

                    // The receipt leaves the tracking list after the first product, so the
                    // processed message shows once per receipt. The timer stops when this pass has
                    // nothing left.
                    if (_processingDeferredPurchases.Contains(receipt))
                    {
                        // This lookup must happen before the receipt is removed from
                        // DeferredPurchases below.
                        String sku = _optionsService.Options.DeferredPurchases[receipt];
                        _processingDeferredPurchases.Remove(receipt);
                        _windowsService.MessageWindowController.ShowDeferredPurchaseProcessed(Purchases.First(p => p.Sku == sku).Name);
                        if (_processingDeferredPurchases.Count == 0)
                        {
                            _timer.Stop();
                        }
                    }

                    if (purchase == null)
                    {
                        Logger.LogWarning(Logger.LogComponents.Store, string.Format("There is no purchase with such id: {0}", productId));
                        continue;
                    }
                    // If the sku was waiting as an iOS deferred purchase, it is cleared, the
                    // change persisted and the user told.
                    if (_optionsService.Options.IOSDeferredPurchases.Contains(purchase.Sku))
                    {
                        _optionsService.Options.IOSDeferredPurchases.Remove(purchase.Sku);
                        _optionsService.SetIOSDeferredPurchases(_optionsService.Options.IOSDeferredPurchases);
                        _windowsService.MessageWindowController.ShowIOSDeferredPurchaseSucceeded(purchase.Name);
                    }
                    // Coin purchases are logged under the same event name as exchanges, with type
                    // Coins and the revenue amount in the key.
                    Flurry.LogEventWithParameters("ExchangeSucceeded",
                        new Dictionary<string, string>
                        {
                            {"ExchangeType", "Coins"}, {"ExchangeKey", string.Format("{0} coins", purchase.RevenueAmount)}
                        });
                }
            }
           
           // Runs even with zero product ids, so a confirmed receipt is never re-sent.
           _optionsService.Options.DeferredPurchases.Remove(receipt);
           _optionsService.SetDeferredPurchases(_optionsService.Options.DeferredPurchases);
        }

        private void ProtocolSettingsOnInitialized()
        {
            // Unsubscribes first, so later Initialized events do not initialise purchases again.
            _protocolSettings.Initialized -= ProtocolSettingsOnInitialized;
            Logger.LogWarning("Protocol settings are initialized. Initializing purchases.");
            InitializePurchases();
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread unless a SynchronizingObject
        /// is set, so the resend runs off the caller's thread.
        /// </summary>
        private void TimerOnElapsed(Object sender, ElapsedEventArgs elapsedEventArgs)
        {
            ProcessDeferredPurchases();
        }

        /// <summary>
        /// If protocol purchases are not loaded yet, it defers itself until Initialized fires. The
        /// timer must exist before ProcessDeferredPurchases runs, because that method may call Stop
        /// on it.
        /// </summary>
        private void InitializePurchases()
        {
            if (_protocolSettings.Purchases == null)
            {
                Logger.LogWarning("ProtocolSettings.Purchases is null! Waiting for protocol settings to be initialized.");
                _protocolSettings.Initialized += ProtocolSettingsOnInitialized;
                return;
            }

            InitializeUnibiller();

            _timer = new Timer(_protocolSettings.PurchaseValidationRetryInterval);
            ProcessDeferredPurchases();

            _timer.Elapsed += TimerOnElapsed;
            if (_processingDeferredPurchases.Count > 0)
            {
                _timer.Start();
            }
        }

        /// <summary>
        /// Every protocol product is registered by its sku as a consumable.
        /// </summary>
        private void InitializeUnibiller()
        {
            List<ProductDefinition> definitions = new List<ProductDefinition>();
            foreach (pProduct pProduct in _protocolSettings.Purchases)
            {
                definitions.Add(new ProductDefinition(pProduct.sku, PurchaseType.Consumable));
            }
            Unibiller.Initialise(definitions);
        }

        /// <summary>
        /// Re-sends every receipt saved in options, whether it came from this session or an earlier
        /// one, and records each one for tracking. With nothing saved, it stops the timer.
        /// </summary>
        private void ProcessDeferredPurchases()
        {
            _processingDeferredPurchases = new List<String>();
            foreach (var deferredPurchase in _optionsService.Options.DeferredPurchases)
            {
                _processingDeferredPurchases.Add(deferredPurchase.Key);
                _processActionService.PurchaseAction(deferredPurchase.Key);
            }

            if (_processingDeferredPurchases.Count == 0)
            {
                _timer.Stop();
            }
        }

        /// <summary>
        /// Propagates ownership after an exchange succeeds. A pack marks all its children, and a
        /// skin marks its parent pack when every sibling is owned. For example, with skins 11 and
        /// 12 under pack 10 and skin 11 already owned, exchanging 12 also marks pack 10.
        /// </summary>
        private void UpdateExchanges(IExchangeStoreItem storeItem)
        {
            Logger.Log(Logger.LogComponents.Store, string.Format("{0} purchased", storeItem.Name));
            switch (storeItem.Type)
            {
                case ClientExchangeType.SkinPack:
                    List<IExchangeStoreItem> childs = Exchanges.Where(e => e.ParentId == storeItem.Id).ToList();

                    foreach (IExchangeStoreItem child in childs)
                    {
                        child.Purchased = true;
                        Logger.Log(Logger.LogComponents.Store, string.Format("{0} also purchased", child.Name));
                    }

                    break;
                case ClientExchangeType.Skin:
                    Boolean packPurchased = Exchanges.Where(t => t.ParentId == storeItem.ParentId).All(p => p.Purchased);
                    if (packPurchased)
                    {
                        Logger.Log(Logger.LogComponents.Store, "Bingo! Full skin pack!");
                        Exchanges.First(e => e.Id == storeItem.ParentId).Purchased = true;
                    }
                    break;
                case ClientExchangeType.RemoveAds:
                    if (storeItem.Purchased)
                    {
                        RemoveAdsPurchased = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Errors are logged at info level on Google Play and at error level elsewhere. Purchases
        /// follows the protocol product order and keeps only skus Unibill knows that are available
        /// to purchase. With no billing platform, all known skus are kept.
        /// </summary>
        private void UnibillerOnBillerReady(UnibillState state)
        {
            Logger.Log(Logger.LogComponents.Store, "OnBillerReady " + state);
            if (Unibiller.Errors.Length > 0)
            {
                StringBuilder builde = new StringBuilder(string.Format("There was an error while initializing Unibill({0}).\r\nUnibiller.Errors contains next errors:\r\n", state));
                foreach (UnibillError error in Unibiller.Errors)
                {
                    builde.AppendLine(error.ToString());
                }
                if (DeviceInfo.IsGooglePlay)
                {
                    Logger.Log(Logger.LogComponents.Store, builde.ToString());
                }
                else
                {
                    Logger.LogError(Logger.LogComponents.Store, builde.ToString());
                }
            }

            // ToDictionary throws if Unibill lists the same item id twice.
            Dictionary<string, PurchasableItem> seenItems = Unibiller.AllPurchasableItems.ToDictionary(x => x.Id);

            Purchases = new List<IPurchaseStoreItem>(seenItems.Count);
            foreach (pProduct product in _protocolSettings.Purchases)
            {
                if (seenItems.ContainsKey(product.sku))
                {
                    PurchasableItem item = seenItems[product.sku];

                    if (Unibiller.BillingPlatform == BillingPlatform.NoBillingPlatformSelected || item.AvailableToPurchase)
                    {
                        Purchases.Add(new PurchaseStoreItem(product, item));
                    }
                }
            }

            if (Purchases.Count == 0)
            {
                if (DeviceInfo.IsGooglePlay)
                {
                    Logger.Log(Logger.LogComponents.Store, "There is no available purchases!");
                }
                else
                {
                    Logger.LogError(Logger.LogComponents.Store, "There is no available purchases!");
                }
            }

            // The cheapest package sets the base rate of revenue per price. For example, 100 coins
            // at price 2 gives a rate of 50, and that rate is passed to every item.
            IPurchaseStoreItem cheapPackage = Purchases.OrderBy(p => p.Price).FirstOrDefault();

            if (cheapPackage == null)
            {
                // With no purchasable products the state is forced to CRITICAL_ERROR, so
                // CoinsStoreReady becomes false.
                state = UnibillState.CRITICAL_ERROR;
                Logger.Log(Logger.LogComponents.Store, "Setting state = UnibillState.CRITICAL_ERROR");
            }
            else
            {
                Single bonusRate = cheapPackage.RevenueAmount / cheapPackage.Price;

                foreach (IPurchaseStoreItem item in Purchases)
                {
                    item.SetBonusAmount(bonusRate);
                }
            }

            RemoveAdsWithAnyPurchase = _protocolSettings.RemoveAdsWithAnyPurchase;
            CoinsStoreReady = state != UnibillState.CRITICAL_ERROR;
            OnBillerReady(state);
        }

        /// <summary>
        /// Records the sku as an iOS deferred purchase and persists it. A later success or store
        /// failure for that sku removes it and shows a matching message.
        /// </summary>
        private void UnibillerOnOnPurchaseDeferred(PurchasableItem purchasableItem)
        {
            _windowsService.MessageWindowController.ShowIOSPurchaseDefferedMessage(purchasableItem.name);
            _optionsService.Options.IOSDeferredPurchases.Add(purchasableItem.Id);
            _optionsService.SetIOSDeferredPurchases(_optionsService.Options.IOSDeferredPurchases);
        }

        private void UnibillerOnPurchased(PurchaseEvent e)
        {
            Logger.Log(Logger.LogComponents.Store, "Id: " + e.PurchasedItem.Id + " Receipt: " + e.Receipt);

            String receipt;
            // With no billing platform selected, a fixed built-in receipt string replaces the
            // store's receipt.
            if (Unibiller.BillingPlatform == BillingPlatform.NoBillingPlatformSelected)
            {
                receipt =
                    @"{""json"":""{\""orderId\"":\""GPA.0000-0000-0000-00000\"",\""packageName\"":\""com.example.game\"",\""productId\"":\""com_example_game_0_99_coins\"",\""purchaseTime\"":1451378850504,\""purchaseState\"":0,\""purchaseToken\"":\""PURCHASE_TOKEN_PLACEHOLDER\""}"",""signature"":""SIGNATURE_PLACEHOLDER""}";
                Logger.Log(Logger.LogComponents.Store,
                    "UnityEditor test purchase! ActionFactory.CreatePurchaseAction id: testcoins");
            }
            else
            {
                receipt = e.Receipt;
            }

            // A blank receipt cannot be verified, so the store failure is raised and nothing is
            // sent.
            if (receipt == null || receipt.Trim() == String.Empty)
            {
                OnStorePurchaseFailed(Purchases.First(p => p.Sku == e.PurchasedItem.Id));
                return;
            }

            // The receipt is saved before it is sent, so a receipt the server never answers is
            // re-sent by ProcessDeferredPurchases on a later start. A repeated receipt is not
            // stored twice.
            if (!_optionsService.Options.DeferredPurchases.ContainsKey(receipt))
            {
                _optionsService.Options.DeferredPurchases.Add(receipt, e.PurchasedItem.Id);
                _optionsService.SetDeferredPurchases(_optionsService.Options.DeferredPurchases);
            }

            _processActionService.PurchaseAction(receipt);
        }

        /// <summary>
        /// The listed store errors raise StorePurchaseFailed and clear any iOS deferred marker.
        /// UserCancelled and CorruptData raise PurchaseCanceled. Any other reason throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void UnibillerOnPurchaseFailed(PurchaseFailedEvent purchaseFailedEvent)
        {
            PurchasableItem item = purchaseFailedEvent.PurchasedItem;
            Logger.Log(Logger.LogComponents.Store, string.Format("OnPurchaseFailed [item: {0}; reason: {1}]", item, purchaseFailedEvent.Reason));
            switch (purchaseFailedEvent.Reason)
            {
                case PurchaseFailureReason.PurchasingUnavailable:
                case PurchaseFailureReason.ExistingPurchasePending:
                case PurchaseFailureReason.ProductUnavailable:
                case PurchaseFailureReason.SignatureInvalid:
                case PurchaseFailureReason.Unknown:
                case PurchaseFailureReason.DuplicateTransaction:
                    {
                        Logger.Log(Logger.LogComponents.Store, string.Format("OnPurchaseFailed [item: {0}; reason: {1}]", item, purchaseFailedEvent.Reason));
                        
                            IPurchaseStoreItem purchaseFailed = Purchases.First(p => p.Sku == item.Id);
                        if (_optionsService.Options.IOSDeferredPurchases.Contains(item.Id))
                        {
                            _optionsService.Options.IOSDeferredPurchases.Remove(purchaseFailed.Sku);
                            _optionsService.SetIOSDeferredPurchases(_optionsService.Options.IOSDeferredPurchases);
                            _windowsService.MessageWindowController.ShowIOSDeferredPurchaseFailed(purchaseFailed.Name);
                        }
                        OnStorePurchaseFailed(purchaseFailed);
                        break;
                    }
                case PurchaseFailureReason.UserCancelled:
                case PurchaseFailureReason.CorruptData:
                    Logger.Log(Logger.LogComponents.Store, "OnPurchaseCancelled " + item);
                    OnPurchaseCanceled(Purchases.First(p => p.Sku == item.Id));
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The success flag is ignored, so listeners are notified whether or not the restore
        /// worked.
        /// </summary>
        private void UnibillerOnTransactionsRestored(Boolean success)
        {
            OnTransactionRestored();
        }

        /// <summary>
        /// Each raiser copies the delegate into a local before the null check, so an unsubscribe
        /// between the check and the call cannot leave a null handler.
        /// </summary>
        protected virtual void OnBillerReady(UnibillState state)
        {
            Action<UnibillState> handler = Ready;
            if (handler != null)
            {
                handler(state);
            }
        }

        protected virtual void OnExchangeSuccess(IExchangeStoreItem item)
        {
            Action<IExchangeStoreItem> handler = ExchangeSuccess;
            if (handler != null)
            {
                handler(item);
            }
        }

        protected virtual void OnExchangeFailed(IExchangeStoreItem item, ActionError error, Int32 availableInventorySpace)
        {
            Action<IExchangeStoreItem, ActionError, Int32> handler = ExchangeFailed;
            if (handler != null)
            {
                handler(item, error, availableInventorySpace);
            }
        }

        /// <summary>
        /// The item can be null when the server reported no product ids or an id missing from
        /// Purchases.
        /// </summary>
        protected virtual void OnPurchaseSuccess(IPurchaseStoreItem item)
        {
            Action<IPurchaseStoreItem> handler = PurchaseSuccess;
            if (handler != null)
            {
                handler(item);
            }
        }

        protected virtual void OnPurchaseCanceled(IPurchaseStoreItem item)
        {
            Action<IPurchaseStoreItem> handler = PurchaseCanceled;
            if (handler != null)
            {
                handler(item);
            }
        }

        protected virtual void OnServerPurchaseFailed(IPurchaseStoreItem item, Boolean shouldRetry)
        {
            Action<IPurchaseStoreItem, Boolean> handler = ServerPurchaseFailed;
            if (handler != null)
            {
                handler(item, shouldRetry);
            }
        }

        /// <summary>
        /// Shared by platform store failures and by completed purchases that arrived without a
        /// receipt.
        /// </summary>
        protected virtual void OnStorePurchaseFailed(IPurchaseStoreItem obj)
        {
            Action<IPurchaseStoreItem> handler = StorePurchaseFailed;
            if (handler != null)
            {
                handler(obj);
            }
        }

        protected virtual void OnTransactionRestored()
        {
            Action handler = TransactionRestored;
            if (handler != null)
            {
                handler();
            }
        }
       
    }
}
