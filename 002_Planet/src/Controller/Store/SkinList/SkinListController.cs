/*
 * Drives the skin store screen: it fills a drop-down with skin packs and a list with the skins of
 * the chosen pack, and routes clicks to buy windows, coin top-up or skin selection. Purchases go
 * through Exchange, which either starts a store exchange behind a spinner or falls back to an
 * insufficient-funds dialog or a bonus message. The store service's success and failure events
 * then refresh the screen or report the error. The fields _selectedSkinId, _lastSkinPack and
 * _coinsClicked carry screen state between these events. Closing first sends a changed skin choice
 * to the options service and closes after its success event, or closes directly. Either way it
 * then raises Closed with whether more coins were requested and the skin that prompted it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Controller.Network;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Store.BuyStoreItemWindow;
using Planet.Enums;
using Planet.Enums.Store;
using Planet.Enums.View;
using Planet.Model.Atlas;
using Planet.Model.Options;
using Planet.Model.Store;
using Planet.Service.Localization;
using Planet.Service.ModalWindowsService;
using Planet.Service.Options;
using Planet.Service.Skin;
using Planet.Service.Store;
using Planet.Tools;
using Planet.View;
using Planet.View.Factory;
using Planet.View.Shared.DropDown;
using Planet.View.Shared.DropDown.DropDownItem;
using Planet.View.Shared.PlayerIcon;
using Planet.View.Store.SkinList;
using Planet.View.Store.SkinList.SkinListDropDown.SkinListDropDownItem;
using Planet.View.Store.SkinList.SkinListItem;
using protocol;
using UnityEngine;
using Logger = Planet.Tools.Logger;

namespace Planet.Controller.Store.SkinList
{
	internal class SkinListController : InteractableViewController, IInteractableViewController, IViewController, ISkinListController
	{
		private readonly IAccount _account;

		private readonly IAtlasResources _atlasResources;

		private readonly IBuySkinItemWindowController _buySkinItemWindowController;

		private readonly IBuyStoreItemWindowController _buyStoreItemWindowController;

		private readonly IConnectionService _connectionService;

		private readonly IOptionsService _optionsService;

		private readonly IPoolableFactory<ISkinListDropDownItem> _skinListDropDownItemFactory;

		private readonly IPoolableFactory<ISkinListItem> _skinListItemFactory;

		private readonly ISkinService _skinService;

		private readonly ISpinnerController _spinnerController;

		private readonly IStoreService _storeService;

		private readonly ISkinListView _view;

		private readonly IWindowsService _windowsService;

		/// <summary>
		/// Set by NeedMoreCoins and reset on each Show; passed out through Closed so the caller
		/// knows the screen closed to get coins.
		/// </summary>
		private bool _coinsClicked;

		/// <summary>
		/// The item the player could not afford, handed out with Closed and cleared afterward; null
		/// when the more coins button was pressed directly.
		/// </summary>
		private IExchangeStoreItem _lastSkin;

		/// <summary>
		/// The pack whose skins are currently listed; UpdateView compares against it to decide
		/// whether the view resets, and the buy-pack and refresh paths reuse it.
		/// </summary>
		private IExchangeStoreItem _lastSkinPack;

		/// <summary>
		/// Skin chosen on this screen, starting from the account's skin; Close compares it with the
		/// account to decide whether a change request is needed.
		/// </summary>
		private int _selectedSkinId;

		public event Action<bool, IExchangeStoreItem> Closed;

		public override IView View
		{
			get
			{
				return _view;
			}
		}

		/// <summary>
		/// These subscriptions stay attached while the screen is hidden, which is why
		/// AccountOnUpdated checks IsShown before redrawing.
		/// </summary>
		public SkinListController(ISkinListView view, IViewStack viewStack, IAccount account, IStoreService storeService, IPoolableFactory<ISkinListDropDownItem> skinListDropDownItemFactory, IPoolableFactory<ISkinListItem> skinListItemFactory, IBuySkinItemWindowController buySkinItemWindowController, ISpinnerController spinnerController, IWindowsService windowsService, IBuyStoreItemWindowController buyStoreItemWindowController, IOptionsService optionsService, ISkinService skinService, IAtlasResources atlasResources, IConnectionService connectionService, ILocalizationService localizationService, IAdsToolsController adsToolsController)
			: base(view, viewStack, adsToolsController)
		{
			_view = view;
			_account = account;
			_storeService = storeService;
			_skinListDropDownItemFactory = skinListDropDownItemFactory;
			_skinListItemFactory = skinListItemFactory;
			_buySkinItemWindowController = buySkinItemWindowController;
			_spinnerController = spinnerController;
			_windowsService = windowsService;
			_buyStoreItemWindowController = buyStoreItemWindowController;
			_optionsService = optionsService;
			_skinService = skinService;
			_atlasResources = atlasResources;
			_connectionService = connectionService;
			_account.Updated += AccountOnUpdated;
			_view.MoreCoinsButtonClicked += ViewOnMoreCoinsButtonClicked;
			_view.BuySkinPackButtonClicked += ViewOnBuySkinPackButtonClicked;
			_view.DropDownItemClicked += ViewOnDropDownItemClicked;
			_storeService.ExchangeFailed += StoreServiceOnExchangeFailed;
			_storeService.ExchangeSuccess += StoreServiceOnExchangeSuccess;
			localizationService.LocalizationChanged += LocalizationServiceOnLocalizationChanged;
		}

		/// <summary>
		/// Without the more coins button the screen runs in registration mode and the given pack is
		/// replaced by the store's default pack.
		/// </summary>
		public void Show(IExchangeStoreItem skinPack, bool showMoreCoinsButton)
		{
			_selectedSkinId = _account.Skin;
			_coinsClicked = false;
			if (!showMoreCoinsButton)
			{
				skinPack = _storeService.DefaultSkinPack;
			}
			_view.EnableRegistrationMode(!showMoreCoinsButton);
			// On Google Play the coins button is disabled while the coins store is not ready.
			if (!_storeService.CoinsStoreReady && DeviceInfo.IsGooglePlay)
			{
				_view.DisableMoreCoinsButton();
			}
			InitializeDropDown();
			ShowView();
			UpdateView(skinPack);
			_view.SetBackButtonLabelText(LangResources.Windows.Back);
			// Called with false here and with true in GoBack, bracketing the time the screen is
			// open.
			_connectionService.ProcessSpinnerInterrupt(false);
		}

		/// <summary>
		/// Opens on the pack containing the skin stored in options; the label is set after the
		/// inner Show, so it replaces Back with Done.
		/// </summary>
		public void Show(bool showMoreCoinsButton = true)
		{
			Show(_skinService.GetSkinPackBySkinId(_optionsService.Options.Skin), showMoreCoinsButton);
			_view.SetBackButtonLabelText(LangResources.Common.Done);
		}

		/// <summary>
		/// A skin pack opens the pack purchase window and lists that pack; a skin opens the skin
		/// purchase window and lists its pack. Any other type is logged and falls back to the
		/// stored skin's pack, and null falls back without logging.
		/// </summary>
		public void Show(IExchangeStoreItem exchangeStoreItem)
		{
			if (exchangeStoreItem != null)
			{
				IExchangeStoreItem model;
				switch (exchangeStoreItem.Type)
				{
				case ClientExchangeType.SkinPack:
					model = exchangeStoreItem;
					ShowBuySkinPackWindow(model);
					break;
				case ClientExchangeType.Skin:
				{
					model = _skinService.GetSkinPackBySkinId(exchangeStoreItem.Id);
					// Second of the returned pair holds this skin's texture offset within its pack
					// texture.
					Vector2 textureOffset = _skinService.GetSkinPackAndOffsetBySkinId(exchangeStoreItem.Id).Second;
					Texture2D skinTextureByName = _atlasResources.GetSkinTextureByName(_skinService.GetSkinPackBySkinId(exchangeStoreItem.Id).Key);
					ShowBuySkinItemWindow(exchangeStoreItem, skinTextureByName, textureOffset);
					break;
				}
				default:
					Logger.LogError(Logger.LogComponents.Store, "Provided exchange isn't skinpack or skin!");
					Show(true);
					return;
				}
				Show(model, true);
			}
			else
			{
				Show(true);
			}
		}

		/// <summary>
		/// If a different owned skin was picked, the change is sent through UpdateSkin and the
		/// screen closes only on ChangeSkinSucceeded; on failure it stays open.
		/// </summary>
		public override void Close()
		{
			if (_account.Skin != _selectedSkinId)
			{
				UpdateSkin(_selectedSkinId);
			}
			else
			{
				GoBack();
			}
		}

		protected override bool ShowAds
		{
			get
			{
				return false;
			}
		}

		private void LocalizationServiceOnLocalizationChanged()
		{
			InitializeDropDown();
		}

		/// <summary>
		/// Redraws the last pack with the current balance, for example after coins change, but only
		/// while the screen is visible.
		/// </summary>
		private void AccountOnUpdated()
		{
			if (_view.IsShown)
			{
				UpdateView(_lastSkinPack);
			}
		}

		/// <summary>
		/// Restarts the item animations paused by ShowBuySkinItemWindow, then buys the window's
		/// model on the positive button.
		/// </summary>
		private void BuySkinItemWindowControllerOnClosed(WindowButtonType windowButtonType)
		{
			foreach (ISkinListItem item in _skinListItemFactory)
			{
				item.SetAnimationState(true);
			}
			switch (windowButtonType)
			{
			case WindowButtonType.Positive:
			{
				IExchangeStoreItem model = _buySkinItemWindowController.Model;
				Exchange(model);
				break;
			}
			case WindowButtonType.Negative:
				break;
			default:
				throw new ArgumentOutOfRangeException("windowButtonType", windowButtonType, null);
			}
		}

		/// <summary>
		/// _lastSkinPack matches the window's pack in both callers: the buy button passes it, and
		/// Show(IExchangeStoreItem) sets it right after through Show(model, true).
		/// </summary>
		private void BuyStoreItemWindowControllerOnClosed(WindowButtonType buttonType)
		{
			switch (buttonType)
			{
			case WindowButtonType.Positive:
				Exchange(_lastSkinPack);
				break;
			case WindowButtonType.Negative:
				break;
			case WindowButtonType.Neutral:
				break;
			default:
				throw new ArgumentOutOfRangeException("buttonType", buttonType, null);
			}
		}

		/// <summary>
		/// Both change-skin handlers are detached so the next UpdateSkin attaches exactly one of
		/// each; _selectedSkinId is kept, so a later Close retries the change.
		/// </summary>
		private void OptionsServiceOnChangeSkinFailed(ActionError actionError)
		{
			_optionsService.ChangeSkinSucceeded -= OptionsServiceOnChangeSkinSucceeded;
			_optionsService.ChangeSkinFailed -= OptionsServiceOnChangeSkinFailed;
			_spinnerController.Close();
			_windowsService.MessageWindowController.ShowBadRequestMessage();
			Logger.LogWarning(Logger.LogComponents.Store, $"OptionsServiceOnChangeSkinFailed: {actionError}");
		}

		private void OptionsServiceOnChangeSkinSucceeded()
		{
			GoBack();
		}

		/// <summary>
		/// Only insufficient funds offers the coins dialog; every other error shows the generic bad
		/// request message.
		/// </summary>
		private void StoreServiceOnExchangeFailed(IExchangeStoreItem exchangeStoreItem, ActionError actionError, int availableInventorySpace)
		{
			_spinnerController.Close();
			if (actionError == ActionError.INSUFFICIENT_FUNDS)
			{
				ShowInsufficientFundsDialog(exchangeStoreItem);
			}
			else
			{
				_windowsService.MessageWindowController.ShowBadRequestMessage();
			}
		}

		/// <summary>
		/// A bought skin becomes the selection, and the drop-down is rebuilt so its purchased
		/// counts include the new skin.
		/// </summary>
		private void StoreServiceOnExchangeSuccess(IExchangeStoreItem exchangeStoreItem)
		{
			_spinnerController.Close();
			if (exchangeStoreItem.Type == ClientExchangeType.Skin)
			{
				_selectedSkinId = exchangeStoreItem.Id;
			}
			InitializeDropDown();
			UpdateView(_lastSkinPack);
		}

		private void ViewOnBuySkinPackButtonClicked()
		{
			ShowBuySkinPackWindow(_lastSkinPack);
		}

		private void ViewOnDropDownItemClicked(IExchangeStoreItem skinPack)
		{
			UpdateView(skinPack, reset: true);
		}

		private void ViewOnMoreCoinsButtonClicked()
		{
			NeedMoreCoins(null);
		}

		private void DialogWindowControllerOnClosed(WindowButtonType windowButtonType, IExchangeStoreItem exchange)
		{
			switch (windowButtonType)
			{
			case WindowButtonType.Positive:
				NeedMoreCoins(exchange);
				break;
			case WindowButtonType.Negative:
				break;
			case WindowButtonType.Neutral:
				break;
			default:
				throw new ArgumentOutOfRangeException("windowButtonType");
			}
		}

		/// <summary>
		/// With enough coins one unit is exchanged by id behind a spinner, and the result arrives
		/// through ExchangeSuccess or ExchangeFailed. For example, with 50 coins and a cost of 100
		/// on Google Play and the coins store not ready, the bonus message is shown instead,
		/// flagged by whether the last session was Facebook.
		/// </summary>
		private void Exchange(IExchangeStoreItem exchangeStoreItem)
		{
			if (_account.Coins >= exchangeStoreItem.Cost)
			{
				_spinnerController.Show(WaitingType.None, 3L);
				_storeService.Exchange(exchangeStoreItem.Id, 1);
			}
			else if (DeviceInfo.IsGooglePlay)
			{
				if (_storeService.CoinsStoreReady)
				{
					ShowInsufficientFundsDialog(exchangeStoreItem);
				}
				else
				{
					_windowsService.MessageWindowController.ShowHowToGetBonusMessage(_optionsService.Options.LastSessionType == SessionType.Facebook);
				}
			}
			else
			{
				ShowInsufficientFundsDialog(exchangeStoreItem);
			}
		}

		/// <summary>
		/// Detaching the change-skin handlers here covers the success path. The spinner is closed
		/// before the base Close, and Closed is raised last.
		/// </summary>
		private void GoBack()
		{
			_connectionService.ProcessSpinnerInterrupt(process: true);
			_optionsService.ChangeSkinSucceeded -= OptionsServiceOnChangeSkinSucceeded;
			_optionsService.ChangeSkinFailed -= OptionsServiceOnChangeSkinFailed;
			_spinnerController.Close();
			base.Close();
			OnClosed(_coinsClicked);
		}

		/// <summary>
		/// Pooled items are returned before new ones are created. The default pack gets -1 for both
		/// counts; any other pack gets real counts, such as 2 purchased of 5.
		/// </summary>
		private void InitializeDropDown()
		{
			List<IDropDownItem<IExchangeStoreItem>> list = new List<IDropDownItem<IExchangeStoreItem>>();
			_skinListDropDownItemFactory.PutAll();
			foreach (IExchangeStoreItem value in _skinService.SkinsPacks.Values)
			{
				ISkinListDropDownItem pooledObject = _skinListDropDownItemFactory.Create();
				List<IExchangeStoreItem> skinsBySkinPackId = _skinService.GetSkinsBySkinPackId(value.Id);
				int numberOfOpenedSkins = -1;
				int numberOfAllSkins = -1;
				if (value != _storeService.DefaultSkinPack)
				{
					numberOfAllSkins = skinsBySkinPackId.Count;
					numberOfOpenedSkins = skinsBySkinPackId.Count((IExchangeStoreItem i) => i.Purchased);
				}
				pooledObject.Initialize(_view.DropDownTransform, value, numberOfOpenedSkins, numberOfAllSkins);
				list.Add(pooledObject);
			}
			_view.SetDropDownListItems(list);
		}

		/// <summary>
		/// An owned skin is only selected locally and saved on Close; an unowned one opens the
		/// purchase window with the same texture and offset.
		/// </summary>
		private void ItemOnClicked(ISkinListItem item, Texture2D skinPackTexture, Vector2 textureOffset)
		{
			if (item.Purchased)
			{
				_selectedSkinId = item.Model.Id;
				_view.SetSelectedItem(item);
			}
			else
			{
				ShowBuySkinItemWindow(item.Model, skinPackTexture, textureOffset);
			}
		}

		/// <summary>
		/// Goes through Close, so a pending skin change is saved before the screen closes for
		/// coins.
		/// </summary>
		private void NeedMoreCoins(IExchangeStoreItem exchange)
		{
			_coinsClicked = true;
			_lastSkin = exchange;
			Close();
		}

		/// <summary>
		/// _lastSkin is cleared after the event so a later plain close does not report it.
		/// </summary>
		private void OnClosed(bool isMoreCoinsClicked)
		{
			if (this.Closed != null)
			{
				this.Closed(isMoreCoinsClicked, _lastSkin);
			}
			_lastSkin = null;
		}

		private void ShowBuySkinItemWindow(IExchangeStoreItem item, Texture2D skinPackTexture, Vector2 textureOffset)
		{
			foreach (ISkinListItem skinListItem in _skinListItemFactory)
			{
				skinListItem.SetAnimationState(false);
			}
			_buySkinItemWindowController.Show(item, skinPackTexture, textureOffset);
			// Closed keeps only the last handler added, so subscribing on each Show attaches it once.
			_buySkinItemWindowController.Closed += BuySkinItemWindowControllerOnClosed;
		}

		private void ShowBuySkinPackWindow(IExchangeStoreItem skinPack)
		{
			_buyStoreItemWindowController.Show(skinPack);
			_buyStoreItemWindowController.Closed += BuyStoreItemWindowControllerOnClosed;
		}

		/// <summary>
		/// The handler captures the exchange so that the positive button passes it on to
		/// NeedMoreCoins.
		/// </summary>
		private void ShowInsufficientFundsDialog(IExchangeStoreItem exchange)
		{
			_windowsService.DialogWindowController.ShowInsufficientFundsMessage();
			_windowsService.DialogWindowController.Closed += delegate(WindowButtonType windowButtonType)
			{
				DialogWindowControllerOnClosed(windowButtonType, exchange);
			};
		}

		/// <summary>
		/// The handlers are attached before ChangeSkin is called so that its result events are
		/// received.
		/// </summary>
		private void UpdateSkin(int skinId)
		{
			_spinnerController.Show(WaitingType.None, 3L);
			_optionsService.ChangeSkinSucceeded += OptionsServiceOnChangeSkinSucceeded;
			_optionsService.ChangeSkinFailed += OptionsServiceOnChangeSkinFailed;
			_optionsService.ChangeSkin(skinId);
		}

		/// <summary>
		/// A null pack leaves the view unchanged. Each item gets the pack texture plus its own
		/// skin's offset, and its click handler captures both.
		/// </summary>
		private void UpdateView(IExchangeStoreItem skinPack, bool reset = false)
		{
			if (skinPack == null)
			{
				return;
			}
			_skinListItemFactory.PutAll();
			List<ISkinListItem> list = new List<ISkinListItem>();
			List<IExchangeStoreItem> skins = _skinService.Skins[skinPack.Id];
			for (int i = 0; i < skins.Count; i++)
			{
				IExchangeStoreItem skin = skins[i];
				ISkinListItem item = _skinListItemFactory.Create();
				Vector2 textureOffset = _skinService.GetSkinPackAndOffsetBySkinId(skin.Id).Second;
				Texture2D skinTextureByName = _atlasResources.GetSkinTextureByName(skinPack.Key);
				item.Initialize(_view.ItemsTransform, skinTextureByName, textureOffset, skin);
				item.Clicked += delegate
				{
					ItemOnClicked(item, skinTextureByName, textureOffset);
				};
				list.Add(item);
			}
			// The reset flag is true when requested or when the pack changes. A drop-down click
			// always resets, while an account refresh of the same pack does not.
			_view.Update(_account.Coins, skinPack, list, _selectedSkinId, reset || _lastSkinPack != skinPack);
			_lastSkinPack = skinPack;
		}
	}
}
