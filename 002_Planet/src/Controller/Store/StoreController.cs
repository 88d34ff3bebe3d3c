/*
 * Runs the store screen, which switches between an exchange list of items bought with coins and a
 * purchase list of coin packs bought through the billing store, and sends item clicks on to
 * confirm windows, the skin list or a platform purchase. The constructor subscribes to
 * store-service, view and account events, and Release removes those subscriptions and hands back
 * the item-view factory. The Show overloads reset mode tracking, show the view and fill a list.
 * When coins fall short, a coin pack is picked and _backToExchange is set, so a successful
 * purchase escapes back to the exchange flow. Fields such as the current exchange and purchase
 * items, the previous and current store type and the skin-list flags carry state between the
 * asynchronous window and service callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Ads;
using Planet.Controller.Audio;
using Planet.Controller.Shared;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Controller.Store.BuyStoreItemWindow;
using Planet.Controller.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow;
using Planet.Controller.Store.SkinList;
using Planet.Enums;
using Planet.Enums.Store;
using Planet.Enums.View;
using Planet.Enums.View.Store;
using Planet.Model.Options;
using Planet.Model.Store;
using Planet.Service.ModalWindowsService;
using Planet.Service.Skin;
using Planet.Service.Store;
using Planet.Tools;
using Planet.View;
using Planet.View.Factory;
using Planet.View.Store;
using Planet.View.Store.StoreItem;
using Planet.Controller.Network;
using protocol;
using Unibill.Impl;
using Uniject.Interface;

namespace Planet.Controller.Store
{
    internal class StoreController : InteractableViewController, IStoreController
    {
        /// <summary>
        /// Adding a handler first clears _closed, so only the most recently added handler is kept
        /// and earlier subscribers stop receiving the event.
        /// </summary>
        public event Action<StoreControllerActionType> Closed
        {
            add
            {
                _closed = null;
                _closed += value;
            }
            remove { _closed -= value; }
        }
        /// <summary>
        /// The store screen turns off the base controller's ads.
        /// </summary>
        protected override bool ShowAds
        {
            get { return false; }
        }
        /// <summary>
        /// SetExchangeStoreItems reads these flags to hide RentChunk and TeleportScroll exchange
        /// entries; both are false here and a subclass may turn them on.
        /// </summary>
        protected bool ShowRentChunkButton { get; set; }
        protected bool ShowTeleportScroll { get; set; }
        public override IView View
        {
            get { return _view; }
        }
        public StoreController(IStoreView view, IViewStack viewStack, IStoreService storeService, IAccount account,
            IPoolableFactory<IStoreItemView> storeItemFactory, ISpinnerController spinnerController,
            IBuyStoreItemWindowController buyStoreItemWindowController, IWindowsService windowsService,
            ISkinListController skinListController, ISkinService skinService,
            IBuyQuantitativeStoreItemWindowController buyQuantitativeStoreItemWindowController,
            IConnectionService connectionService, IOptions options, IAudioController audioController,
            IAdsToolsController adsToolsController)
            : base(view, viewStack, adsToolsController)
        {
            // The flags are set before SetStoreItems runs at the end of the constructor, so that
            // first fill uses these values.
            ShowTeleportScroll = false;
            ShowRentChunkButton = false;

            _view = view;
            _storeService = storeService;
            _account = account;
            _storeItemFactory = storeItemFactory;
            _spinnerController = spinnerController;
            _buyStoreItemWindowController = buyStoreItemWindowController;
            _windowsService = windowsService;
            _skinListController = skinListController;
            _skinService = skinService;
            _buyQuantitativeStoreItemWindowController = buyQuantitativeStoreItemWindowController;
            _connectionService = connectionService;
            _options = options;
            _audioController = audioController;
            // Each of these subscriptions has a matching unsubscription in Release.
            _storeService.ExchangeFailed += StoreServiceOnExchangeFailed;
            _storeService.ExchangeSuccess += StoreServiceOnExchangeSuccess;
            _storeService.PurchaseCanceled += StoreServiceOnPurchaseCanceled;
            _storeService.ServerPurchaseFailed += StoreServiceOnServerPurchaseFailed;
            _storeService.StorePurchaseFailed += StoreServiceOnStorePurchaseFailed;
            _storeService.PurchaseSuccess += StoreServiceOnPurchaseSuccess;
            _storeService.Ready += StoreServiceOnReady;
            _view.StoreTypeChanged += ViewOnStoreTypeChanged;
            _account.Updated += AccountOnUpdated;
            // The list is filled in exchange mode as soon as the controller is built, before any
            // Show call.
            SetStoreItems(StoreType.Exchange);
        }

        public override void ShowView(bool nonStackable)
        {
            // Resets the close action, so a ShowRentChunk result from an earlier visit is not
            // reported on a plain close.
            _action = StoreControllerActionType.Close;
            // Passes false here and true in Reset, so this connection-service setting is switched
            // only while the store is open.
            _connectionService.ProcessSpinnerInterrupt(false);
            base.ShowView(nonStackable);
            UpdateView();
        }

        /// <summary>
        /// Reset runs first, while _storeItemFactory is still set, because it returns the pooled
        /// item views to that factory. The factory is then added to the caller's release list and
        /// the field is nulled, so Reset, Show and list fills cannot run after this.
        /// </summary>
        public override IList<IReleasable> Release()
        {
            Reset();
            _storeService.ExchangeFailed -= StoreServiceOnExchangeFailed;
            _storeService.ExchangeSuccess -= StoreServiceOnExchangeSuccess;
            _storeService.PurchaseCanceled -= StoreServiceOnPurchaseCanceled;
            _storeService.ServerPurchaseFailed -= StoreServiceOnServerPurchaseFailed;
            _storeService.StorePurchaseFailed -= StoreServiceOnStorePurchaseFailed;
            _storeService.PurchaseSuccess -= StoreServiceOnPurchaseSuccess;
            _storeService.Ready -= StoreServiceOnReady;
            _view.StoreTypeChanged -= ViewOnStoreTypeChanged;
            _account.Updated -= AccountOnUpdated;
            _closed = null;
            var releasables = base.Release();
            releasables.Add(_storeItemFactory);
            _storeItemFactory = null;
            return releasables;
        }

        /// <summary>
        /// Setting both types to None makes the next SetStoreItems record None as the previous
        /// type, so escape from the first list falls through to the base escape. For example,
        /// Show(Purchase) leaves previous None and current Purchase, and escape closes.
        /// </summary>
        public void Show(StoreType storeType = StoreType.Exchange, int teleportScrollCount = 0)
        {
            _teleportScrollCount = teleportScrollCount;
            _previousStoreType = _currentStoreType = StoreType.None;
            ShowView();
            // Reset removes this subscription.
            _spinnerController.Interrupted += SpinnerControllerOnInterrupted;
            switch (storeType)
            {
                case StoreType.Exchange:
                    SetStoreItems(StoreType.Exchange);
                    break;
                case StoreType.Purchase:
                    SetPurchaseStoreItems();
                    break;
                default:
                    // Only Exchange and Purchase are accepted here; any other value throws.
                    throw new ArgumentOutOfRangeException("storeType", storeType, null);
            }
        }

        /// <summary>
        /// Opens the exchange list and then starts the exchange flow for the given item, the same
        /// as clicking it.
        /// </summary>
        public void Show(IExchangeStoreItem exchange, int teleportScrollCount = 0)
        {
            Show(StoreType.Exchange, teleportScrollCount);
            Exchange(exchange);
        }

        /// <summary>
        /// Picks the first exchange whose type matches. For RemoveAds that is missing or already
        /// bought, it hides the banner ads, logs, and raises Closed with the Close action without
        /// ever showing the store.
        /// </summary>
        public void Show(ClientExchangeType exchangeType, int teleportScrollCount = 0)
        {
            var exchange = _storeService.Exchanges.FirstOrDefault(i => i.Type == exchangeType);

            if (exchangeType == ClientExchangeType.RemoveAds)
            {
                if (exchange == null || exchange.Purchased)
                {
                    AdsManager.HideAllBannerAds();
                    var message = "'Remove Ads' is already purchased or isn't available in exchanges collection! " +
                                  "This shouldn't happen ©";
                    Logger.LogError(Logger.LogComponents.Store, message);
                    _action = StoreControllerActionType.Close;
                    OnClosed();
                    return;
                }
            }

            Show(StoreType.Exchange, teleportScrollCount);
            Exchange(exchange);
        }

        /// <summary>
        /// Opens the purchase list and starts buying the smallest coin pack that covers the
        /// shortfall for this cost, which also sets _backToExchange.
        /// </summary>
        public void Show(long cost)
        {
            Show(StoreType.Purchase);
            Purchase(cost);
        }

        /// <summary>
        /// Stores the count and rebuilds only the exchange list, since the count is shown only
        /// there.
        /// </summary>
        public void Update(int teleportScrollCount)
        {
            _teleportScrollCount = teleportScrollCount;

            if (_currentStoreType == StoreType.Exchange)
            {
                SetExchangeStoreItems();
            }
        }

        public override void Close()
        {
            base.Close();
            Reset();
        }

        /// <summary>
        /// When the account changes while the store is open, redraws coins and the current list. If
        /// the item waiting in the buy window is now purchased, that window is closed and the item
        /// forgotten.
        /// </summary>
        private void AccountOnUpdated()
        {
            if (View.IsShown)
            {
                UpdateView();
                SetStoreItems(_currentStoreType);

                if (_currentExchangeStoreItem != null && _currentExchangeStoreItem.Purchased)
                {
                    _buyStoreItemWindowController.Close();
                    _currentExchangeStoreItem = null;
                }
            }
        }

        /// <summary>
        /// Handles both buy windows. The quantitative window passes its chosen amount, and the
        /// single-item window comes through a lambda that leaves amount at 1. On Positive with
        /// enough coins, it shows the spinner and sends the exchange. On Google Play with the coins
        /// store not ready, it shows the bonus hint, picked by whether the last session was
        /// Facebook. Otherwise it offers the insufficient-funds dialog.
        /// </summary>
        private void BuyStoreItemWindowControllerOnClosed(WindowButtonType windowButtonType, int amount = 1)
        {
            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    if (_account.Coins >= _currentExchangeStoreItem.Cost)
                    {
                        _spinnerController.Show(WaitingType.None, 3);
                        _storeService.Exchange(_currentExchangeStoreItem.Id, amount);
                    }
                    else if (DeviceInfo.IsGooglePlay)
                    {
                        if (_storeService.CoinsStoreReady)
                        {
                            ShowInsufficientFundsDialog(_currentExchangeStoreItem);
                        }
                        else
                        {
                            _windowsService.MessageWindowController
                                .ShowHowToGetBonusMessage(_options.LastSessionType == SessionType.Facebook);
                        }
                    }
                    else
                    {
                        ShowInsufficientFundsDialog(_currentExchangeStoreItem);
                    }
                    break;
                case WindowButtonType.Negative:
                    break;
                case WindowButtonType.Neutral:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("windowButtonType");
            }

            // Cleared on every button; the insufficient-funds dialog keeps its own copy of the
            // item in its closure and restores it on Positive.
            _currentExchangeStoreItem = null;
        }

        /// <summary>
        /// Unsubscribes itself, so each ShowSkinList gets one callback. If the skin list asks for
        /// coins, the item is kept so ShowSkinList can reopen it. The purchase list is then shown,
        /// and a pack covering a positive cost is bought.
        /// </summary>
        private void SkinListControllerOnClosed(bool showPurchaseStore, IExchangeStoreItem exchangeStoreItem)
        {
            _skinListIsShowing = false;
            _skinListController.Closed -= SkinListControllerOnClosed;

            if (showPurchaseStore)
            {
                _skinListExchangeStoreItem = exchangeStoreItem;
                SetPurchaseStoreItems();

                if (exchangeStoreItem != null && exchangeStoreItem.Cost > 0)
                {
                    Purchase(exchangeStoreItem.Cost);
                }
            }
            else
            {
                _currentExchangeStoreItem = null;
                _backToExchange = false;
            }

            // OnEscapePressed reads this to reopen the skin list instead of just returning to the
            // exchange list.
            _coinsStoreWasShownFromSkinList = showPurchaseStore;
        }

        /// <summary>
        /// Closes the whole store only when the coins store is not ready, no exchange is pending,
        /// and the interrupted wait is of type None. Any other interrupt only drops the pending
        /// exchange item.
        /// </summary>
        private void SpinnerControllerOnInterrupted(WaitingType waitingType)
        {
            if (!_storeService.CoinsStoreReady && _currentExchangeStoreItem == null &&
                waitingType == WaitingType.None)
            {
                Close();
            }
            else
            {
                _currentExchangeStoreItem = null;
            }
        }

        /// <summary>
        /// Coin packs go to a platform purchase; anything else is cast to an exchange item.
        /// </summary>
        private void StoreItemViewOnClicked(IStoreItem storeItem)
        {
            var purchase = storeItem as IPurchaseStoreItem;

            if (purchase != null)
            {
                Purchase(purchase);
            }
            else
            {
                Exchange((IExchangeStoreItem) storeItem);
            }
        }

        /// <summary>
        /// Ignored while the store is hidden. On a lack of inventory space, closing the message
        /// retries the exchange with the free space. For example, 3 free slots call Exchange(item,
        /// 3), which for a teleport scroll opens the quantitative window preset to 3. With 0 free
        /// slots nothing reopens.
        /// </summary>
        private void StoreServiceOnExchangeFailed(IExchangeStoreItem exchangeStoreItem, ActionError actionError,
            int availableInventorySpace)
        {
            if (!View.IsShown)
            {
                return;
            }

            _spinnerController.Close();

            switch (actionError)
            {
                case ActionError.INSUFFICIENT_FUNDS:
                    ShowInsufficientFundsDialog(exchangeStoreItem);
                    break;
                case ActionError.NOT_ENOUGH_INVENTORY_SPACE:
                    _windowsService.MessageWindowController.ShowNotEnoughInventorySpaceMessage(
                        availableInventorySpace);
                    _windowsService.MessageWindowController.Closed +=
                        () => MessageWindowControllerOnClosed(exchangeStoreItem, availableInventorySpace);
                    break;
                default:
                    _windowsService.MessageWindowController.ShowBadRequestMessage();
                    break;
            }

            _currentExchangeStoreItem = null;
        }

        /// <summary>
        /// While the store is shown, the exchange list is rebuilt. While it is hidden behind the
        /// skin list, a skin or skin pack exchange still rebuilds it, so the purchased counts are
        /// current when the store returns.
        /// </summary>
        private void StoreServiceOnExchangeSuccess(IExchangeStoreItem exchangeStoreItem)
        {
            if (View.IsShown)
            {
                _spinnerController.Close();
                _currentExchangeStoreItem = null;
                SetExchangeStoreItems();
            }
            else if (exchangeStoreItem.Type == ClientExchangeType.SkinPack ||
                     exchangeStoreItem.Type == ClientExchangeType.Skin)
            {
                if (_skinListIsShowing)
                {
                    SetExchangeStoreItems();
                }
            }
        }

        /// <summary>
        /// Ignored while the store is hidden; otherwise it stops waiting and forgets the purchase,
        /// leaving _backToExchange as it was.
        /// </summary>
        private void StoreServiceOnPurchaseCanceled(IPurchaseStoreItem purchaseStoreItem)
        {
            if (!View.IsShown)
            {
                return;
            }

            _spinnerController.Close();
            _currentPurchaseStoreItem = null;
        }

        /// <summary>
        /// A non-null item that differs from the one this controller started is ignored, and a null
        /// item is treated as a match. After a purchase made for a coin shortfall, OnEscapePressed
        /// returns to the exchange flow.
        /// </summary>
        private void StoreServiceOnPurchaseSuccess(IPurchaseStoreItem purchaseStoreItem)
        {
            if (!View.IsShown)
            {
                return;
            }

            if (purchaseStoreItem != null)
            {
                if (_currentPurchaseStoreItem != purchaseStoreItem)
                {
                    return;
                }

                _currentPurchaseStoreItem = null;
            }

            _spinnerController.Close();

            if (_backToExchange)
            {
                OnEscapePressed();
            }
        }

        /// <summary>
        /// When billing becomes ready while the purchase list is open, the list is rebuilt so it
        /// shows the packs.
        /// </summary>
        private void StoreServiceOnReady(UnibillState unibillState)
        {
            if (View.IsShown && _currentStoreType == StoreType.Purchase)
            {
                SetPurchaseStoreItems();
            }
        }

        /// <summary>
        /// Only the purchase this controller started is handled. shouldRetry picks the server error
        /// message over the store error message, and both end in PurchaseFailed.
        /// </summary>
        private void StoreServiceOnServerPurchaseFailed(IPurchaseStoreItem purchaseStoreItem, bool shouldRetry)
        {
            if (!View.IsShown)
            {
                return;
            }

            if (_currentPurchaseStoreItem != purchaseStoreItem)
            {
                return;
            }

            if (shouldRetry)
            {
                _windowsService.MessageWindowController.ShowServerPurchaseError();
            }
            else
            {
                _windowsService.MessageWindowController.ShowStorePurchaseError();
            }

            PurchaseFailed();
        }

        /// <summary>
        /// Unlike the server failure, this does not check that the item matches the current
        /// purchase.
        /// </summary>
        private void StoreServiceOnStorePurchaseFailed(IPurchaseStoreItem purchaseStoreItem)
        {
            if (!View.IsShown)
            {
                return;
            }

            _windowsService.MessageWindowController.ShowStorePurchaseError();
            PurchaseFailed();
        }

        /// <summary>
        /// The view's mode toggle always leads to the purchase list, which shows a store error off
        /// Google Play when billing is not ready.
        /// </summary>
        private void ViewOnStoreTypeChanged()
        {
            SetPurchaseStoreItems();
        }

        /// <summary>
        /// Reports _action: Close by default, or ShowRentChunk after GoToRentChunk. The delegate is
        /// copied first so the null check and the call use the same value.
        /// </summary>
        protected override void OnClosed()
        {
            var handler = _closed;

            if (handler != null)
            {
                handler(_action);
            }
        }

        /// <summary>
        /// After Exchange then Purchase, previous is Exchange, so escape goes back. If the coins
        /// list came from the skin list, escape reopens the skin list. After a shortfall purchase,
        /// it reopens the buy window for the remembered item. SetStoreItems(Exchange) then makes
        /// previous Purchase, so the next escape reaches the base escape.
        /// </summary>
        protected override void OnEscapePressed()
        {
            switch (_previousStoreType)
            {
                case StoreType.Exchange:
                    if (_coinsStoreWasShownFromSkinList)
                    {
                        ShowSkinList();
                        _currentExchangeStoreItem = null;
                    }
                    else if (_backToExchange)
                    {
                        Exchange(_currentExchangeStoreItem);
                        _backToExchange = false;
                    }

                    SetStoreItems(StoreType.Exchange);
                    break;
                case StoreType.Purchase:
                case StoreType.None:
                    base.OnEscapePressed();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// On Positive it switches to the purchase list and starts buying a pack for the item's
        /// cost. Purchase sets _backToExchange, and the item is restored afterwards so escape can
        /// reopen its buy window.
        /// </summary>
        private void DialogWindowControllerOnClosed(WindowButtonType windowButtonType, IExchangeStoreItem exchange)
        {
            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    SetPurchaseStoreItems();
                    Purchase(exchange.Cost);
                    _currentExchangeStoreItem = exchange;
                    break;
                case WindowButtonType.Negative:
                    _currentExchangeStoreItem = null;
                    break;
                case WindowButtonType.Neutral:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("windowButtonType");
            }
        }

        /// <summary>
        /// Records the item, then acts on its type. amount above 0 presets the quantity only for
        /// teleport scrolls. Skins are never bought here and are only logged. RentChunk closes the
        /// store with the ShowRentChunk action.
        /// </summary>
        private void Exchange(IExchangeStoreItem storeItem, int amount = 0)
        {
            _currentExchangeStoreItem = storeItem;

            switch (storeItem.Type)
            {
                case ClientExchangeType.SkinPack:
                    ShowSkinList();
                    break;
                case ClientExchangeType.Skin:
                    Logger.LogError(Logger.LogComponents.Store, 
                        "We can't buy skin directly from Store window. This shouldn't happen. ©");
                    break;
                case ClientExchangeType.TeleportScroll:
                    if (amount > 0)
                    {
                        _buyQuantitativeStoreItemWindowController.Show(storeItem, amount);
                    }
                    else
                    {
                        _buyQuantitativeStoreItemWindowController.Show(storeItem);
                    }

                    // A method group is used here so the chosen amount reaches the handler.
                    _buyQuantitativeStoreItemWindowController.Closed += BuyStoreItemWindowControllerOnClosed;
                    break;
                case ClientExchangeType.RentChunk:
                    GoToRentChunk();
                    break;
                default:
                    if (storeItem.Purchased)
                    {
                        _windowsService.MessageWindowController.ShowAlreadyPurchased();
                    }
                    else
                    {
                        _buyStoreItemWindowController.Show(storeItem);
                        // This lambda drops any amount, so single items always exchange with the
                        // default of 1.
                        _buyStoreItemWindowController.Closed += wbt => BuyStoreItemWindowControllerOnClosed(wbt);
                    }
                    break;
            }
        }

        /// <summary>
        /// The store does not handle rent itself; it closes and leaves the action to the Closed
        /// subscriber.
        /// </summary>
        private void GoToRentChunk()
        {
            _action = StoreControllerActionType.ShowRentChunk;
            OnClosed();
        }

        /// <summary>
        /// Retries only when some space is left, with that space as the amount.
        /// </summary>
        private void MessageWindowControllerOnClosed(IExchangeStoreItem exchangeStoreItem, int availableInventorySpace)
        {
            if (availableInventorySpace > 0)
            {
                Exchange(exchangeStoreItem, availableInventorySpace);
            }
        }

        /// <summary>
        /// The shortfall is matched against coin packs sorted by revenue. For example, cost 500 and
        /// 120 coins give a lack of 380, and packs of 100, 500 and 1200 pick 500. A lack above
        /// every pack picks 1200. Enough coins give a negative lack and so the smallest pack. With
        /// no packs it logs and returns without setting _backToExchange.
        /// </summary>
        private void Purchase(long cost)
        {
            var lack = cost - _account.Coins;
            var varieties = _storeService.Purchases.OrderBy(p => p.RevenueAmount);
            var purchase = varieties.FirstOrDefault(p => p.RevenueAmount >= lack);

            if (purchase == null)
            {
                purchase = varieties.LastOrDefault();

                if (purchase == null)
                {
                    Logger.LogError(Logger.LogComponents.Store, "Can't find any purchase");
                    return;
                }
            }

            Purchase(purchase);
            // Set after the purchase starts, so the success handler goes back to the exchange
            // flow.
            _backToExchange = true;
        }

        private void Purchase(IPurchaseStoreItem purchase)
        {
            //After PlanetTest project refactoring we have serverside validation.
            //It means that we have to send purchase.ValidationData and receipt to our backend.
            //We don`t have this data when Unibill BillingPlatform is set to 'Testing'.
            //Therefore purchase testing in preview env isn't supported.
            if (Unibiller.BillingPlatform == BillingPlatform.Testing)
            {
                // In the Testing billing platform, the chosen pack is swapped for the one with
                // this fixed SKU.
                purchase = _storeService.Purchases.FirstOrDefault(p => p.Sku == "com_dorletix_planetofc_0_99_coins");

                if (purchase == null)
                {
                    Logger.LogError(Logger.LogComponents.Store,
                        "Missing purchase with Sku 'testcoins'. " +
                        "Due to that fact that we have serverside validation - it can't be tested.");
                    return;
                }
            }

            // Recorded before the request so the success and failure handlers can match the
            // callback to this purchase. The spinner's -1 argument differs from the 3 used for
            // exchanges.
            _currentPurchaseStoreItem = purchase;
            _storeService.Purchase(purchase.Sku);
            _spinnerController.Show(WaitingType.None, -1);
        }

        /// <summary>
        /// Clears the shortfall and skin-list state too, so a later escape or skin-list reopen does
        /// not act on a failed purchase.
        /// </summary>
        private void PurchaseFailed()
        {
            _spinnerController.Close();
            _currentPurchaseStoreItem = null;
            _backToExchange = false;
            _skinListExchangeStoreItem = null;
        }

        /// <summary>
        /// Undoes what ShowView and Show set up. The coin sentinel stops the next UpdateView from
        /// animating the first value.
        /// </summary>
        private void Reset()
        {
            _storeItemFactory.PutAll();
            _previousCoinsValue = int.MinValue;
            _spinnerController.Interrupted -= SpinnerControllerOnInterrupted;
            _connectionService.ProcessSpinnerInterrupt(true);
            _currentPurchaseStoreItem = null;
            _teleportScrollCount = 0;
            _backToExchange = false;
        }

        /// <summary>
        /// Returns all pooled views and builds one per exchange. It skips skins, the default skin
        /// pack, RemoveAds when the ads config is unavailable, and teleport scrolls and rent
        /// entries whose flags are off. count and outOf stay -1 unless set: a skin pack with 3 of
        /// 10 skins bought gets 3 and 10, and a teleport scroll gets the stored count.
        /// </summary>
        private void SetExchangeStoreItems()
        {
            _storeItemFactory.PutAll();

            foreach (var exchange in _storeService.Exchanges)
            {
                var count = -1;
                var outOf = -1;

                switch (exchange.Type)
                {
                    case ClientExchangeType.Skin:
                        continue;
                    case ClientExchangeType.SkinPack:
                        if (exchange == _storeService.DefaultSkinPack)
                        {
                            continue;
                        }

                        var skins = _skinService.GetSkinsBySkinPackId(exchange.Id);
                        outOf = skins.Count;
                        count = skins.Count(i => i.Purchased);
                        break;
                    case ClientExchangeType.TeleportScroll:
                        if (!ShowTeleportScroll)
                        {
                            continue;
                        }

                        count = _teleportScrollCount;
                        break;
                    case ClientExchangeType.RemoveAds:
                        if (!AdsManager.IsConfigAvailable)
                        {
                            continue;
                        }
                        break;
                    case ClientExchangeType.RentChunk:
                        if (!ShowRentChunkButton)
                        {
                            continue;
                        }

                        break;
                }

                var storeItemView = _storeItemFactory.Create();
                storeItemView.Clicked += StoreItemViewOnClicked;
                storeItemView.Initialize(_view.StoreItemsTransform, exchange, count, outOf);
            }

            // Exchange mode always hides the remove-ads label.
            UpdateView(false);
        }

        /// <summary>
        /// When billing is not ready, Google Play gets no message here; the more-coins button is
        /// disabled there instead.
        /// </summary>
        private void SetPurchaseStoreItems()
        {
            if (_storeService.CoinsStoreReady)
            {
                SetStoreItems(StoreType.Purchase);
            }
            else if (!DeviceInfo.IsGooglePlay)
            {
                _windowsService.MessageWindowController.ShowStoreError();
            }
        }

        /// <summary>
        /// Sets the view mode and disables the more-coins button when Google Play billing is not
        /// ready or there are no packs. The type is recorded only when it changes, so refreshing
        /// the same list keeps the escape target.
        /// </summary>
        private void SetStoreItems(StoreType storeType)
        {
            _view.SetStoreMode(storeType);

            if (!_storeService.CoinsStoreReady && DeviceInfo.IsGooglePlay ||
                _storeService.Purchases == null || _storeService.Purchases.Count == 0)
            {
                _view.DisableMoreCoinsButton();
            }

            if (storeType != _currentStoreType)
            {
                _previousStoreType = _currentStoreType;
                _currentStoreType = storeType;
            }

            switch (storeType)
            {
                case StoreType.Purchase:
                    _storeItemFactory.PutAll();

                    foreach (var purchase in _storeService.Purchases)
                    {
                        // Packs marked invisible get no view.
                        if (!purchase.IsVisible)
                        {
                            continue;
                        }

                        var viewComponent = _storeItemFactory.Create();
                        viewComponent.Initialize(_view.StoreItemsTransform, purchase, -1, -1);
                        viewComponent.Clicked += StoreItemViewOnClicked;
                    }

                    // The label appears only when any purchase removes ads, ads are not yet
                    // removed, the exchange is offered and the ads config is available.
                    var showLabel = _storeService.RemoveAdsWithAnyPurchase
                        && !_storeService.RemoveAdsPurchased
                        && _storeService.RemoveAdsExchangeAvailable
                        && AdsManager.IsConfigAvailable;

                    UpdateView(showLabel);
                    break;
                case StoreType.Exchange:
                    SetExchangeStoreItems();
                    break;
                default:
                    throw new ArgumentOutOfRangeException("storeType");
            }
        }

        /// <summary>
        /// The closure holds the item, because the caller clears _currentExchangeStoreItem right
        /// after this.
        /// </summary>
        private void ShowInsufficientFundsDialog(IExchangeStoreItem exchange)
        {
            _windowsService.DialogWindowController.ShowInsufficientFundsMessage();
            _windowsService.DialogWindowController.Closed += windowButtonType =>
                DialogWindowControllerOnClosed(windowButtonType, exchange);
        }

        /// <summary>
        /// Prefers the item saved before a coins purchase from the skin list, using it once.
        /// Otherwise it opens the current exchange item with true as the second argument.
        /// </summary>
        private void ShowSkinList()
        {
            _skinListIsShowing = true;
            _skinListController.Closed += SkinListControllerOnClosed;

            if (_skinListExchangeStoreItem == null)
            {
                _skinListController.Show(_currentExchangeStoreItem, true);
            }
            else
            {
                _skinListController.Show(_skinListExchangeStoreItem);
                _skinListExchangeStoreItem = null;
            }
        }

        /// <summary>
        /// Coin changes animate in their direction and play the coin sound. For example, 100 to 250
        /// animates as an increase. After Reset the sentinel int.MinValue only stores the new
        /// value.
        /// </summary>
        private void UpdateView(bool? showRemoveAdsWithAnyPurchaseLabel = null)
        {
            var coins = _account.Coins;
            _view.Update(coins, showRemoveAdsWithAnyPurchaseLabel);

            if (_previousCoinsValue != coins)
            {
                if (_previousCoinsValue != int.MinValue)
                {
                    _view.AnimateLabel(coins > _previousCoinsValue);
                    _audioController.PlayCoins();
                }

                _previousCoinsValue = coins;
            }
        }

        private readonly IAccount _account;
        private readonly IAudioController _audioController;
        private readonly IBuyQuantitativeStoreItemWindowController _buyQuantitativeStoreItemWindowController;
        private readonly IBuyStoreItemWindowController _buyStoreItemWindowController;
        private readonly IConnectionService _connectionService;
        private readonly IOptions _options;
        private readonly ISkinListController _skinListController;
        private readonly ISkinService _skinService;
        private readonly ISpinnerController _spinnerController;
        private readonly IStoreService _storeService;
        private readonly IStoreView _view;
        private readonly IWindowsService _windowsService;
        /// <summary>
        /// The result reported by OnClosed.
        /// </summary>
        private StoreControllerActionType _action;
        /// <summary>
        /// Set by a shortfall purchase; a successful purchase then escapes back to the exchange
        /// flow.
        /// </summary>
        private bool _backToExchange;
        private Action<StoreControllerActionType> _closed;
        /// <summary>
        /// Set from the skin list's close result; escape from the exchange branch reopens the skin
        /// list when it is true.
        /// </summary>
        private bool _coinsStoreWasShownFromSkinList;
        private StoreType _currentStoreType = StoreType.None;
        /// <summary>
        /// The exchange item shown in a buy window or skin list; cleared when that flow ends.
        /// </summary>
        private IExchangeStoreItem _currentExchangeStoreItem;
        /// <summary>
        /// The coin pack awaiting a billing result, matched against callbacks.
        /// </summary>
        private IPurchaseStoreItem _currentPurchaseStoreItem;
        /// <summary>
        /// A long holding int.MinValue as a "no value yet" sentinel.
        /// </summary>
        private long _previousCoinsValue = int.MinValue;
        /// <summary>
        /// The list escape returns from; None means escape uses the base behaviour.
        /// </summary>
        private StoreType _previousStoreType;
        /// <summary>
        /// Item kept from the skin list while coins are bought; ShowSkinList uses it once.
        /// </summary>
        private IExchangeStoreItem _skinListExchangeStoreItem;
        /// <summary>
        /// Lets exchange success rebuild the list while the store itself is hidden.
        /// </summary>
        private bool _skinListIsShowing;
        private IPoolableFactory<IStoreItemView> _storeItemFactory;
        /// <summary>
        /// Teleport scroll count shown on its exchange entry.
        /// </summary>
        private int _teleportScrollCount;
    }
}
