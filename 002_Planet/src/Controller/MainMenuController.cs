/*
 * Drives the main menu screen: it turns the menu view's button clicks into child windows (help,
 * options, store, skins, map, game mode) and starts game sessions. Play opens the game mode
 * window, and its result goes to GameModeControllerOnClosed. If the chosen game type differs from
 * the stored LastGameType, ReconnectToServer switches servers and waits for a login or a session
 * restore before it continues. RateUs may then insert a rating dialog before the creative map
 * window or the survival start. Child controllers are created lazily through the factory; the
 * options and store controllers are released before a game begins, and the running game process
 * controller is released when the menu is shown again.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Game;
using Planet.Controller.Game.Windows.MapWindow;
using Planet.Controller.MainMenu.GameMode;
using Planet.Controller.Network;
using Planet.Controller.OnlineHelp;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Options;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Shared.Windows.ReportProblemWindow;
using Planet.Controller.Store;
using Planet.Controller.Store.SkinList;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Enums.View;
using Planet.Model.Store;
using Planet.Service.CrashWatcher;
using Planet.Service.Facebook;
using Planet.Service.Localization;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Service.Store;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.MainMenu.MainMenuView;
using protocol;
using UnityEngine;
using Uniject;

namespace Planet.Controller
{
	public class MainMenuController : OffsettableViewController, IInteractableViewController, IViewController, IMainMenuController
	{
		
		private readonly Planet.View.IBackgroundView _backgroundView;
		private readonly Planet.Controller.Network.IConnectionService _connectionService;
		private readonly Planet.Service.CrashWatcher.ICrashWatcherService _crashWatcherService;
		private readonly Planet.Service.Facebook.IFacebookService _facebookService;
		private readonly Planet.Controller.MainMenu.GameMode.IGameModeController _gameModeController;
		private readonly Uniject.IFactory<Planet.Controller.Game.IGameProcessController> _gameProcessControllerFactory;
		private readonly Planet.Service.Localization.ILocalizationService _localizationService;
		private readonly Planet.Service.Options.IOptionsService _optionsService;
		private readonly Planet.Service.Network.IProcessEventService _processEventService;
		private readonly Planet.Service.Store.IStoreService _storeService;
		private readonly IThreadController _threadController;
		private readonly Planet.View.MainMenu.MainMenuView.IMainMenuView _view;
		private readonly IViewControllerFactory _viewControllerFactory;
		private readonly Planet.Service.ModalWindowsService.IWindowsService _windowsService;
		/// <summary>
		/// Set by ReconnectToServer and invoked by whichever arrives first after the reconnect, a
		/// login success or a session restore; both handlers unsubscribe before invoking it.
		/// </summary>
		private System.Action _callbackAfterReconnect;
		/// <summary>
		/// The running game session. PlaySurvival, MapWindowControllerOnClosed, ForceJoinMap and
		/// the ForceStartSurvival task assign it; ShowView and ForceStartSurvival hand it back to
		/// the factory and null it.
		/// </summary>
		private Planet.Controller.Game.IGameProcessController _gameProcessController;
		/// <summary>
		/// Continuation stored by RateUs. It runs immediately when no rating dialog is due, or from
		/// RateUsOnClosed after the dialog is answered.
		/// </summary>
		private System.Action _rateUsNextAction;
		/// <summary>
		/// Remembered together with _skinListWasShown while the store is open, so
		/// StoreControllerOnClosed can reopen the skin list with the same item.
		/// </summary>
		private Planet.Model.Store.IExchangeStoreItem _skinListExchangeStoreItem;
		private bool _skinListWasShown;
		/// <summary>
		/// Assigned only when remove-ads has not been purchased, so it stays null otherwise.
		/// </summary>
		private readonly Planet.Controller.Shared.AdsTools.IAdsToolsController _adsToolsController;
		private Planet.Controller.Game.Windows.MapWindow.IMapWindowController _mapWindowController;
		private Planet.Controller.OnlineHelp.IOnlineHelpController _onlineHelpController;
		private Planet.Controller.Store.IStoreController _storeController;
		private Planet.Controller.Shared.Options.IOptionsController _optionsController;
		private Planet.Controller.Store.SkinList.ISkinListController _skinListController;
		private Planet.Controller.Shared.Spinner.ISpinnerController _spinnerController;
		
		/// <summary>
		/// Each lazy getter creates its controller through the factory on first access and caches
		/// it. ReleaseControllers clears only the options and store caches, so the next access to
		/// those builds fresh instances.
		/// </summary>
		private Planet.Controller.Game.Windows.MapWindow.IMapWindowController MapWindowController
		{
			get {
				return (this._mapWindowController ?? (this._mapWindowController = this._viewControllerFactory.CreateMapViewController()));
			}
		}

		private Planet.Controller.OnlineHelp.IOnlineHelpController OnlineHelpController
		{
			get {
				return (this._onlineHelpController ?? (this._onlineHelpController = this._viewControllerFactory.CreateOnlineHelpController()));
			}
		}

		private Planet.Controller.Store.IStoreController StoreController
		{
			get {
				return (this._storeController ?? (this._storeController = this._viewControllerFactory.CreateStoreController(null)));
			}
		}

		private Planet.Controller.Shared.Options.IOptionsController OptionsController
		{
			get {
				return (this._optionsController ?? (this._optionsController = this._viewControllerFactory.CreateOptionsController(null)));
			}
		}

		private Planet.Controller.Store.SkinList.ISkinListController SkinListController
		{
			get {
				return (this._skinListController ?? (this._skinListController = this._viewControllerFactory.CreateSkinListController()));
			}
		}

		private Planet.Controller.Shared.Spinner.ISpinnerController SpinnerController
		{
			get {
				return (this._spinnerController ?? (this._spinnerController = this._viewControllerFactory.CreateSpinnerController()));
			}
		}

		/// <summary>
		/// Wires the view and service events once for the controller's lifetime, then initializes
		/// the view. The ads controller and its click handler exist only while remove-ads is
		/// unpurchased.
		/// </summary>
		public MainMenuController(Planet.View.MainMenu.MainMenuView.IMainMenuView mainMenuView, Planet.View.IViewStack viewStack, Uniject.IFactory<Planet.Controller.Game.IGameProcessController> gameProcessControllerFactory, Planet.Controller.IViewControllerFactory viewControllerFactory, Planet.Service.Options.IOptionsService optionsService, Planet.Service.ModalWindowsService.IWindowsService windowsService, Planet.Service.Network.IProcessEventService processEventService, Planet.Service.CrashWatcher.ICrashWatcherService crashWatcherService, Planet.Service.Localization.ILocalizationService localizationService, Planet.Controller.Network.IConnectionService connectionService, Planet.Service.Facebook.IFacebookService facebookService, Planet.Controller.MainMenu.GameMode.IGameModeController gameModeController, Planet.Controller.IThreadController threadController, Planet.Service.Store.IStoreService storeService, Planet.View.IBackgroundView backgroundView, Planet.Controller.Shared.AdsTools.IAdsToolsController adsToolsController, Uniject.IFactory<Planet.Controller.Shared.Options.IOptionsController> optionsControllerFactory) : base(mainMenuView, viewStack, adsToolsController)
		{
			this._viewControllerFactory = viewControllerFactory;
			this._optionsService = optionsService;
			this._processEventService = processEventService;
			this._view = mainMenuView;
			this._view.ButtonClicked += new System.Action<Planet.Enums.View.MainMenuButtonType>(this.ViewOnButtonClicked);
			this._view.LocalizationChanged += new System.Action<string>(this.ViewOnLocalizationChanged);
			this._windowsService = windowsService;
			this._gameProcessControllerFactory = gameProcessControllerFactory;
			this._backgroundView = backgroundView;
			this._crashWatcherService = crashWatcherService;
			this._localizationService = localizationService;
			this._facebookService = facebookService;
			this._storeService = storeService;
			// This subscription lasts for the controller's lifetime and refreshes the view info on
			// every session restore. It is separate from the handler added for a reconnect.
			processEventService.RestoreSessionSucceeded += this.ProcessEventServiceOnRestoreSessionSucceeded;
			this._connectionService = connectionService;
			this._gameModeController = gameModeController;
			this._threadController = threadController;
			this._gameModeController.Closed += new System.Action<Planet.Enums.View.GameModeButtonType>(this.GameModeControllerOnClosed);
			// The view receives the supported localizations and the language that
			// GetSystemLanguage derives from the stored CurrentLanguage option.
			this._view.Initialize(this._localizationService.SupportedLocalizations, Planet.Tools.Tools.GetSystemLanguage(this._optionsService.Options.CurrentLanguage));
			if (!storeService.RemoveAdsPurchased)
			{
				this._adsToolsController = this._viewControllerFactory.CreateAdsToolsController();
				this._adsToolsController.Clicked += new System.Action(this.AdsToolsControllerOnClicked);
			}
		}

		public override Planet.View.IView View
		{
			get {
				return this._view;
			}
		}

		/// <summary>
		/// Runs each time the menu comes back. It closes any spinner, handles a pending crash
		/// warning, subscribes to server notifications, shows the background, raises
		/// ReloginWithFacebookPerform, shows the view, and finally ends any game session that is
		/// still held.
		/// </summary>
		public override void ShowView(bool nonStackable)
		{
			this.SpinnerController.Close();
			if (this._crashWatcherService.CrashedLastTime)
			{
				Flurry.LogEvent("AppCrashedLastTime");
				// The warning appears only when the look radius changed between start and finish.
				// Resetting the flag afterwards keeps the warning from repeating on the next show.
				if (this._crashWatcherService.StartLookRadius != this._crashWatcherService.FinalLookRadius)
				{
					this._windowsService.MessageWindowController.ShowApplicationCrashedLastTimeWarning(this._crashWatcherService.StartLookRadius, this._crashWatcherService.FinalLookRadius);
				}
				this._crashWatcherService.ResetCrashFlag();
			}
			this._processEventService.NotificationMessage += new System.Action<string>(this.ProcessEventServiceOnNotificationMessage);
			this.ShowBackground(false);
			this.OnReloginWithFacebookPerform();
			base.ShowView(nonStackable);
			// Returning to the menu means the session is over, so its controller goes back to the
			// factory.
			if (this._gameProcessController != null)
			{
				this._gameProcessControllerFactory.Release(this._gameProcessController);
				this._gameProcessController = null;
			}
		}

		/// <summary>
		/// Leaves the menu straight into a session the server already holds. It creates a game
		/// process controller for LastGameType and rejoins with the player info, chunk positions
		/// and tick passed in, without any rating dialog or map window.
		/// </summary>
		public void ForceJoinMap(protocol.pPlayerInfo playerInfo, System.Collections.Generic.List<protocol.pChunkPosition> pChunkPositions, long tick)
		{
			this.Close();
			this.ReleaseControllers();
			this._backgroundView.Close();
			this._gameProcessController = this._gameProcessControllerFactory.Create(this._optionsService.Options.LastGameType);
			this.SpinnerController.Close();
			this._gameProcessController.RejoinMap(playerInfo, pChunkPositions, tick);
		}

		/// <summary>
		/// The new session is created inside a main-thread task. Until that task runs,
		/// _gameProcessController stays null, because the previous one was released just above.
		/// </summary>
		public void ForceStartSurvival()
		{
			this.ClearViewStack();
			if (this._gameProcessController != null)
			{
				this._gameProcessControllerFactory.Release(this._gameProcessController);
				this._gameProcessController = null;
			}

			this._threadController.AddTask(new System.Action(() =>
			{
				this._gameProcessController = this._gameProcessControllerFactory.Create("survival");
				this._gameProcessController.JoinMap(default(System.Nullable<Planet.Tools.Map.Vector2i>), true);
			}), Planet.Enums.Thread.Priority.MainThread, Planet.Enums.Thread.TaskType.Default, false);
			// The frame rate is set right away, before the queued task creates the session.
			UnityEngine.Application.targetFrameRate = 60;
		}

		public void ShowBackground(bool state = false)
		{
			this._backgroundView.Show(state);
		}

		/// <summary>
		/// Does nothing when the menu is already visible. Otherwise it raises ShownViewForcibly
		/// before showing the view.
		/// </summary>
		public void ShowViewForcibly()
		{
			if (this._view.IsShown)
			{
				return;
			}

			this.OnShownViewForcibly();
			this.ShowView(default(bool));
		}

		public event System.Action EscapePressed;

		public event System.Action LogoutPressed;

		public event System.Action ReloginWithFacebookPerform;

		public event System.Action LoginAsFacebookPerform;

		public event System.Action ShownViewForcibly;

		/// <summary>
		/// Clicks that arrive while the menu is hidden are ignored. A visible menu opens the store
		/// on the remove-ads exchange.
		/// </summary>
		private void AdsToolsControllerOnClicked()
		{
			bool state = (this.View.IsShown == false);
			if (state)
			{
				return;
			}

			this.StoreController.Closed += new System.Action<Planet.Enums.View.StoreControllerActionType>(this.StoreControllerOnClosed);
			this.StoreController.Show(Planet.Enums.Store.ClientExchangeType.RemoveAds, default(int));
		}

		/// <summary>
		/// First stage of the reconnect: once connected, the connection handlers are dropped and
		/// the login and session-restore handlers are added. Either of those completes the
		/// reconnect.
		/// </summary>
		private void ConnectionServiceOnConnectionSuccessful(bool connectToOtherServer)
		{
			this._connectionService.ConnectionSuccessful -= new System.Action<bool>(this.ConnectionServiceOnConnectionSuccessful);
			this._connectionService.NetworkErrorHappened -= new System.Action(this.ConnectionServiceOnNetworkErrorHappened);
			this._processEventService.LoginSucceeded += this.ProcessEventServiceOnLoginSucceeded;
			this._processEventService.RestoreSessionSucceeded += this.ProcessEventServiceOnRestoreSessionSucceededAfterReconnect;
		}

		/// <summary>
		/// A network error removes all four reconnect handlers, so _callbackAfterReconnect is not
		/// invoked for this attempt.
		/// </summary>
		private void ConnectionServiceOnNetworkErrorHappened()
		{
			this._connectionService.ConnectionSuccessful -= new System.Action<bool>(this.ConnectionServiceOnConnectionSuccessful);
			this._connectionService.NetworkErrorHappened -= new System.Action(this.ConnectionServiceOnNetworkErrorHappened);
			this._processEventService.LoginSucceeded -= this.ProcessEventServiceOnLoginSucceeded;
			this._processEventService.RestoreSessionSucceeded -= this.ProcessEventServiceOnRestoreSessionSucceededAfterReconnect;
		}

		/// <summary>
		/// A reconnect happens only when the chosen type differs from LastGameType, which
		/// ReconnectToServer updates. For example, with LastGameType "survival" and Creative
		/// chosen, the client reconnects to the creative server and, after login, RateUs runs and
		/// then the map window opens.
		/// </summary>
		private void GameModeControllerOnClosed(Planet.Enums.View.GameModeButtonType gameModeButtonType)
		{
			switch (gameModeButtonType)
			{
				case GameModeButtonType.Creative:
					if (this._optionsService.Options.LastGameType.Equals("creative"))
					{
						this.RateUs(new System.Action(this.ShowMapWindow));
					}
					else
					{
						this.ReconnectToServer("creative", new System.Action(() =>
						{
							this.RateUs(new System.Action(this.ShowMapWindow));
						}));
					}
					break;

				case GameModeButtonType.Survival:
					// Survival releases the options and store controllers up front. Creative
					// releases them later, in MapWindowControllerOnClosed, once a start is chosen.
					this.ReleaseControllers();
					if (this._optionsService.Options.LastGameType.Equals("survival"))
					{
						this.RateUs(new System.Action(this.PlaySurvival));
					}
					else
					{
						this.ReconnectToServer("survival", new System.Action(() =>
						{
							this.RateUs(new System.Action(this.PlaySurvival));
						}));
					}
					break;

				default:
					throw new System.ArgumentOutOfRangeException("gameModeButtonType");
			}
		}

		/// <summary>
		/// Returns the options and store controllers to the factory and clears their caches. The
		/// other lazily created controllers stay cached.
		/// </summary>
		private void ReleaseControllers()
		{
			if (this._optionsController != null)
			{
				this._viewControllerFactory.Release(this._optionsController);
				this._optionsController = null;
			}

			if (this._storeController != null)
			{
				this._viewControllerFactory.Release(this._storeController);
				this._storeController = null;
			}
		}

		/// <summary>
		/// Answer to the dialog shown when inviting without Facebook. Positive raises
		/// LoginAsFacebookPerform and then LogoutPressed, in that order; Negative and Neutral close
		/// with no further action.
		/// </summary>
		private void InviteFriendsWithoutFacebookDialogOnClosed(Planet.Enums.View.WindowButtonType windowButtonType)
		{
			this._windowsService.DialogWindowController.Closed -= new System.Action<Planet.Enums.View.WindowButtonType>(this.InviteFriendsWithoutFacebookDialogOnClosed);
			switch (windowButtonType)
			{
				case WindowButtonType.Positive:
					this.OnLoginAsFacebookPerform();
					this.OnLogoutPressed();
					break;

				case WindowButtonType.Negative:
					break;

				case WindowButtonType.Neutral:
					break;

				default:
					throw new System.ArgumentOutOfRangeException("windowButtonType");
			}
		}

		/// <summary>
		/// Positive and Neutral start a creative session, while Negative leaves the menu as it is.
		/// The handler unsubscribes first, so each ShowMapWindow call pairs with exactly one close.
		/// </summary>
		private void MapWindowControllerOnClosed(Planet.Enums.View.WindowButtonType windowButtonType, System.Nullable<Planet.Tools.Map.Vector2i> startPosition)
		{
			this.MapWindowController.Closed -= new System.Action<Planet.Enums.View.WindowButtonType, System.Nullable<Planet.Tools.Map.Vector2i>>(this.MapWindowControllerOnClosed);
			switch (windowButtonType)
			{
				case WindowButtonType.Positive:
					this.ReleaseControllers();
					this._gameProcessController = this.PlayCreative();
					// A picked position equal to the saved LastPosition is passed as null. A null
					// startPosition fails HasValue and takes the else branch, which also passes
					// null; so only a new, non-null position reaches JoinMap.
					if (startPosition.GetValueOrDefault() == this._optionsService.Options.LastPosition && startPosition.HasValue)
					{
						this._gameProcessController.JoinMap(default(System.Nullable<Planet.Tools.Map.Vector2i>), true);
					}
					else
					{
						this._gameProcessController.JoinMap(startPosition, true);
					}
					break;

				case WindowButtonType.Neutral:
					this.ReleaseControllers();
					this._gameProcessController = this.PlayCreative();
					// Neutral joins with no position and false as the second argument, whereas
					// Positive passes true.
					this._gameProcessController.JoinMap(default(System.Nullable<Planet.Tools.Map.Vector2i>), false);
					break;

				case WindowButtonType.Negative:
					break;

				default:
					throw new System.ArgumentOutOfRangeException("windowButtonType", windowButtonType, null);
			}
		}

		/// <summary>
		/// Unsubscribing before the invoke keeps any later login or restore event from running the
		/// callback a second time.
		/// </summary>
		private void ProcessEventServiceOnLoginSucceeded(protocol.pUserAccountInfo userAccountInfo, long tick)
		{
			this._connectionService.ConnectionSuccessful -= new System.Action<bool>(this.ConnectionServiceOnConnectionSuccessful);
			this._connectionService.NetworkErrorHappened -= new System.Action(this.ConnectionServiceOnNetworkErrorHappened);
			this._processEventService.LoginSucceeded -= this.ProcessEventServiceOnLoginSucceeded;
			this._processEventService.RestoreSessionSucceeded -= this.ProcessEventServiceOnRestoreSessionSucceededAfterReconnect;
			this._callbackAfterReconnect.Invoke();
		}

		/// <summary>
		/// Server notifications, subscribed in ShowView, are shown as-is in the message window.
		/// </summary>
		private void ProcessEventServiceOnNotificationMessage(string message)
		{
			this._windowsService.MessageWindowController.ShowServerMessage(message);
		}

		private void ProcessEventServiceOnRestoreSessionSucceeded(protocol.pUserAccountInfo userAccountInfo, bool isOnMap, long sessionSecret)
		{
			this._view.UpdateInfo();
		}

		private void ProcessEventServiceOnRestoreSessionSucceededAfterReconnect(protocol.pUserAccountInfo accountInfo, bool isOnMap, long tick)
		{
			this._connectionService.ConnectionSuccessful -= new System.Action<bool>(this.ConnectionServiceOnConnectionSuccessful);
			this._connectionService.NetworkErrorHappened -= new System.Action(this.ConnectionServiceOnNetworkErrorHappened);
			this._processEventService.LoginSucceeded -= this.ProcessEventServiceOnLoginSucceeded;
			this._processEventService.RestoreSessionSucceeded -= this.ProcessEventServiceOnRestoreSessionSucceededAfterReconnect;
			this._callbackAfterReconnect.Invoke();
		}

		/// <summary>
		/// The answer is logged with the button name. Positive marks the game as rated and opens
		/// the store page; Negative and Neutral set the rating period to 10. The stored
		/// continuation runs after every handled answer.
		/// </summary>
		private void RateUsOnClosed(Planet.Enums.View.WindowButtonType buttonType)
		{
			this._windowsService.DialogWindowController.Closed -= new System.Action<Planet.Enums.View.WindowButtonType>(this.RateUsOnClosed);
			Flurry.LogEventWithParameters("RateUs", new System.Collections.Generic.Dictionary<string, string>() {{"click", buttonType.ToString()}});
			switch (buttonType)
			{
				case WindowButtonType.Positive:
					this._optionsService.SetIsRated(true);
					UnityEngine.Application.OpenURL("market://details?id=com.example.game&reviewId=0");
					break;

				case WindowButtonType.Negative:
				case WindowButtonType.Neutral:
					this._optionsService.SetRateUsPeriod(10);
					break;

				default:
					throw new System.ArgumentOutOfRangeException("buttonType");
			}

			this._rateUsNextAction.Invoke();
		}

		/// <summary>
		/// When goToStore is set, the item is remembered and the store opens on the item's cost if
		/// that is positive, or on the purchase page otherwise. The flag makes the store's close
		/// reopen the skin list. The Closed subscription is kept in that case, so the reopened
		/// list's next close comes back here.
		/// </summary>
		private void SkinListControllerOnClosed(bool goToStore, Planet.Model.Store.IExchangeStoreItem exchangeStoreItem)
		{
			if (goToStore)
			{
				this._skinListExchangeStoreItem = exchangeStoreItem;
				if (exchangeStoreItem != null && exchangeStoreItem.Cost > 0L)
				{
					this.StoreController.Show(exchangeStoreItem.Cost);
				}
				else
				{
					this.StoreController.Show(Planet.Enums.View.Store.StoreType.Purchase, 0);
				}

				this.StoreController.Closed += new System.Action<Planet.Enums.View.StoreControllerActionType>(this.StoreControllerOnClosed);
				this._skinListWasShown = true;
			}
			else
			{
				this.SkinListController.Closed -= new System.Action<bool, Planet.Model.Store.IExchangeStoreItem>(this.SkinListControllerOnClosed);
			}
		}

		/// <summary>
		/// Any action other than Close is logged as a warning but handled the same way. When the
		/// store was opened from the skin list, the list is reopened with the remembered item and
		/// both fields are reset.
		/// </summary>
		private void StoreControllerOnClosed(Planet.Enums.View.StoreControllerActionType storeControllerActionType)
		{
			this.StoreController.Closed -= new System.Action<Planet.Enums.View.StoreControllerActionType>(this.StoreControllerOnClosed);
			if (storeControllerActionType != StoreControllerActionType.Close)
			{
				Planet.Tools.Logger.LogWarning(new string[]{string.Format("Such StoreControllerActionType {0}", storeControllerActionType)});
			}

			if (this._skinListWasShown)
			{
				this.SkinListController.Show(this._skinListExchangeStoreItem);
				this._skinListExchangeStoreItem = default(Planet.Model.Store.IExchangeStoreItem);
				this._skinListWasShown = false;
			}

			return;
		}

		/// <summary>
		/// Every click is logged as an analytics event with the button name. Help, Options and Skin
		/// dim the background with the fade sprite at 0.4 before opening their window; More, RateUs
		/// and Videos open external pages.
		/// </summary>
		private void ViewOnButtonClicked(Planet.Enums.View.MainMenuButtonType mainMenuButtonType)
		{
			Flurry.LogEventWithParameters("MainMenuView", new System.Collections.Generic.Dictionary<string, string>() {{"button", mainMenuButtonType.ToString()}});
			switch (mainMenuButtonType)
			{
				case MainMenuButtonType.Help:
					this._backgroundView.SetFadeSpriteState(true, 0.4f);
					this.OnlineHelpController.ShowView();
					break;

				case MainMenuButtonType.More:
					UnityEngine.Application.OpenURL("market://search?q=pub:ExampleStudio");
					break;

				case MainMenuButtonType.Options:
					this._backgroundView.SetFadeSpriteState(true, 0.4f);
					this.OptionsController.Show(false);
					break;

				case MainMenuButtonType.Play:
					// Play opens the game mode window; its pick goes on in GameModeControllerOnClosed.
					this._gameModeController.ShowView();
					break;

				case MainMenuButtonType.RateUs:
					UnityEngine.Application.OpenURL("market://details?id=com.example.game&reviewId=0");
					break;

				case MainMenuButtonType.Skin:
					this.ShowSkinList();
					break;

				case MainMenuButtonType.LogOut:
					this.OnLogoutPressed();
					break;

				case MainMenuButtonType.Invite:
					this.InviteUserRequest();
					break;

				case MainMenuButtonType.Videos:
					UnityEngine.Application.OpenURL("https://everyplay.com/planet-of-cubes/home");
					break;

				case MainMenuButtonType.Store:
					this.StoreController.Show(Planet.Enums.View.Store.StoreType.Exchange, 0);
					break;

				default:
					throw new System.ArgumentOutOfRangeException("mainMenuButtonType");
			}
		}

		private void ViewOnLocalizationChanged(string localization)
		{
			this._localizationService.ChangeLocalization(localization);
		}

		/// <summary>
		/// Gameplay starts from an empty view stack with no background.
		/// </summary>
		private void ClearViewStack()
		{
			base.ViewStack.Clear();
			this._backgroundView.Close();
		}

		/// <summary>
		/// A logged-in Facebook user invites directly. Otherwise a dialog offers Facebook login,
		/// and its answer is handled in InviteFriendsWithoutFacebookDialogOnClosed.
		/// </summary>
		private void InviteUserRequest()
		{
			if (this._facebookService.IsLoggedIn)
			{
				this._facebookService.InviteFriends();
			}
			else
			{
				this._windowsService.DialogWindowController.ShowInviteFriendsWithoutFacebookDialog();
				this._windowsService.DialogWindowController.Closed += new System.Action<Planet.Enums.View.WindowButtonType>(this.InviteFriendsWithoutFacebookDialogOnClosed);
			}

			return;
		}

		/// <summary>
		/// Returns the creative session without joining, so the caller can choose the join position
		/// and flag.
		/// </summary>
		private Planet.Controller.Game.IGameProcessController PlayCreative()
		{
			this.ClearViewStack();
			UnityEngine.Application.targetFrameRate = 60;
			return this._gameProcessControllerFactory.Create("creative");
		}

		private void PlaySurvival()
		{
			this.ClearViewStack();
			// With TutorialEnabled the "tutorial" game type is created instead of "survival".
			this._gameProcessController = this._gameProcessControllerFactory.Create(((!this._optionsService.Options.TutorialEnabled) ? "survival" : "tutorial"));
			this._gameProcessController.JoinMap(default(System.Nullable<Planet.Tools.Map.Vector2i>), true);
			UnityEngine.Application.targetFrameRate = 60;
			return;
		}

		/// <summary>
		/// The dialog is skipped when the game is already rated, when GamesStarted + 1 &lt;
		/// RateUsPeriod, or when the crash watcher suppresses it. A shown dialog resets the counter
		/// to 0. With a period of 10, the next nine calls raise it from 0 to 9, and the tenth call
		/// (9 + 1 = 10, not less than 10) shows the dialog again.
		/// </summary>
		private void RateUs(System.Action nextAction)
		{
			this._rateUsNextAction = nextAction;
			if (this._optionsService.Options.IsRated || (this._optionsService.Options.GamesStarted + 1) < this._optionsService.Options.RateUsPeriod || this._crashWatcherService.DontShowRateUs)
			{
				this._optionsService.SetGamesStarted((this._optionsService.Options.GamesStarted + 1));
				this._rateUsNextAction.Invoke();
			}
			else
			{
				this._optionsService.SetGamesStarted(0);
				this._windowsService.DialogWindowController.ShowRateUsDialog();
				this._windowsService.DialogWindowController.Closed += new System.Action<Planet.Enums.View.WindowButtonType>(this.RateUsOnClosed);
			}
		}

		/// <summary>
		/// Stores the callback, then saves the server address (the First value for the game type in
		/// ServersDictionary) and the last game type before connecting. It shows the spinner, stops
		/// and disconnects the current connection, queues Connect as a connection task, and
		/// subscribes to the connection outcome.
		/// </summary>
		private void ReconnectToServer(string gameType, System.Action callback)
		{
			this._callbackAfterReconnect = callback;
			string serverAddress = Planet.Enums.Constants.ServersDictionary[gameType].First;
			this._optionsService.SetAkkaServerAddress(serverAddress);
			this._optionsService.SetLastGameType(gameType);
			this.SpinnerController.Show(Planet.Enums.WaitingType.None, 3L);
			this._connectionService.Stop(true);
			this._connectionService.Disconnect();
			this._threadController.AddTask(new System.Action(() =>
			{
				this._connectionService.Connect();
				return;
			}), Planet.Enums.Thread.Priority.Normal, Planet.Enums.Thread.TaskType.Connection, false);
			this._connectionService.ConnectionSuccessful += new System.Action<bool>(this.ConnectionServiceOnConnectionSuccessful);
			this._connectionService.NetworkErrorHappened += new System.Action(this.ConnectionServiceOnNetworkErrorHappened);
			return;
		}

		/// <summary>
		/// Subscribes before showing, so the close always reaches MapWindowControllerOnClosed. The
		/// map opens on the saved LastPosition.
		/// </summary>
		private void ShowMapWindow()
		{
			this.MapWindowController.Closed += new System.Action<Planet.Enums.View.WindowButtonType, System.Nullable<Planet.Tools.Map.Vector2i>>(this.MapWindowControllerOnClosed);
			this.MapWindowController.Show(this._optionsService.Options.LastPosition, Planet.Enums.LangResources.Common.Start);
			return;
		}

		/// <summary>
		/// The Closed handler stays attached while the user moves between the skin list and the
		/// store; see SkinListControllerOnClosed.
		/// </summary>
		private void ShowSkinList()
		{
			this._backgroundView.SetFadeSpriteState(true, 0.4f);
			this.SkinListController.Closed += new System.Action<bool, Planet.Model.Store.IExchangeStoreItem>(this.SkinListControllerOnClosed);
			this.SkinListController.Show(true);
		}

		/// <summary>
		/// Escape is forwarded to the EscapePressed event; with no subscriber it does nothing.
		/// </summary>
		protected override void OnEscapePressed()
		{
			if (this.EscapePressed != null)
			{
				this.EscapePressed();
			}

			return;
		}

		/// <summary>
		/// Raised by the LogOut button and after a positive answer to the invite-without-Facebook
		/// dialog.
		/// </summary>
		protected virtual void OnLogoutPressed()
		{
			if (this.LogoutPressed != null)
			{
				this.LogoutPressed();
			}

			return;
		}

		/// <summary>
		/// Raised every time ShowView runs.
		/// </summary>
		protected virtual void OnReloginWithFacebookPerform()
		{
			if (this.ReloginWithFacebookPerform != null)
			{
				this.ReloginWithFacebookPerform();
			}

			return;
		}

		private void OnLoginAsFacebookPerform()
		{
			if (this.LoginAsFacebookPerform != null)
			{
				this.LoginAsFacebookPerform();
			}

			return;
		}

		private void OnShownViewForcibly()
		{
			if (this.ShownViewForcibly != null)
			{
				this.ShownViewForcibly();
			}

			return;
		}
	}
}
