/*
 * Drives the account screen and the whole sign-in cycle: guest registration and login, Facebook
 * login, session restore after a reconnect, logout, remote logout and error dialogs, ending with a
 * handoff to the main menu. The constructor subscribes to server, connection and view events, and
 * each reply moves the flow on. A register success stores credentials and sends a login; a login
 * or restore success initializes _account and shows the main menu; a failure shows a dialog whose
 * close handler retries or quits. Credentials and the last session type live in _optionsService,
 * and ResetSessionInfo wipes them. Local notifications are also scheduled for the regular bonus
 * and for rented chunk expiry, with the chunk notification ids stored in options so the next
 * update can cancel them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.Service.Facebook;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Service.Store;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.AccountView;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Shared.AdsTools;
using UnityEngine;
using Uniject;
using protocol;
using Logger = Planet.Tools.Logger;
using Planet.Controller.Network;

namespace Planet.Controller.Account
{
	/// <summary>
	/// Outside callers enter through Login, ProcessConnectionSuccessful and ShowView; the remaining
	/// methods react to events wired in the constructor or to windows closing.
	/// </summary>
	public class AccountController : InteractableViewController, IAccountController
	{
		/// <summary>
		/// Created lazily through MainMenuController so that its events are wired only once.
		/// </summary>
		private IMainMenuController _mainMenuController;
		private Controller.Store.SkinList.ISkinListController _skinListController;

		/// <summary>
		/// A fixed id is used for every regular bonus notification, while chunk notifications get
		/// generated ids.
		/// </summary>
		private const int BonusNotificationDefaultId = 123;

		/// <summary>
		/// Set from the account button that was clicked and cleared by the Facebook paths.
		/// DialogWindowControllerOnClosed logs out of Facebook only when this is false.
		/// </summary>
		private bool _isGuest = true;
		/// <summary>
		/// Set when the main menu asks for a Facebook login. The next LogoutSucceeded then starts a
		/// Facebook login instead of showing the account view, and Login(bool) returns early while
		/// this is set.
		/// </summary>
		private bool _autoLoginWithFacebook;
		/// <summary>
		/// Set when a guest session later sees a Facebook login. A relogin request then logs out,
		/// and LogoutSucceeded registers with the Facebook data directly.
		/// </summary>
		private bool _reloginWithFacebook;
		/// <summary>
		/// Set on NICKNAME_ALREADY_IN_USE and consumed by ShowSkinList after the next login
		/// succeeds.
		/// </summary>
		private bool _showSkinList;

		/// <summary>
		/// Minimum gap, in minutes, between an exact-expiry notification and any chunk notification
		/// already scheduled.
		/// </summary>
		private readonly int _minMinutesBetweenNotifications = 30;

		/// <summary>
		/// Last id returned by GenerateNotificationId. It is kept per instance, so ids stay
		/// strictly increasing within it.
		/// </summary>
		private int _lastNotificationId;

		private readonly IAccount _account;
		private readonly IAccountView _view;
		private readonly IDelayedStartLauncher _delayedStartLauncher;
		private readonly IBackgroundView _backgroundView;
		private readonly IFacebookService _facebookService;
		private readonly IModalViewStack _modalViewStack;
		private readonly IOptionsService _optionsService;
		private readonly IProcessActionService _processActionService;
		private readonly IProcessEventService _processEventService;
		private readonly ISetupProtocolSettings _setupProtocolSettings;
		private readonly ISpinnerController _spinnerController;
		private readonly IFactory<IStoreService> _storeServiceFactory;
		private readonly IThreadController _threadController;
		private readonly IViewControllerFactory _viewControllerFactory;
		private readonly IViewStack _viewStack;
		private readonly IWindowsService _windowsService;

		/// <summary>
		/// Created on first use by StoreService.
		/// </summary>
		private IStoreService _storeService;

		/// <summary>
		/// Wires every server, connection and view event the flow reacts to. The Facebook bonus
		/// amount shown in the view is set once here from the protocol settings.
		/// </summary>
		public AccountController(
			IAccountView view,
			IViewStack viewStack,
			IModalViewStack modalViewStack,
			IProcessActionService processActionService,
			IProcessEventService processEventService,
			IConnectionService connectionService,
			IOptionsService optionsService,
			IAccount account,
			ISpinnerController spinnerController,
			IViewControllerFactory viewControllerFactory,
			ISetupProtocolSettings setupProtocolSettings,
			IWindowsService windowsService,
			IThreadController threadController,
			IFacebookService facebookService,
			IDelayedStartLauncher delayedStartLauncher,
			IFactory<IStoreService> storeServiceFactory,
			IBackgroundView backgroundView,
			IAdsToolsController adsToolsController
			)
			: base(view, viewStack, adsToolsController)
		{
			_view = view;
			_viewStack = viewStack;
			_processActionService = processActionService;
			_processActionService.RequiredGameStateProblem +=
				OnRequiredGameStateProblem;
			_optionsService = optionsService;
			_optionsService.OptionsSaved += OptionsServiceOnOptionsSaved;
			_account = account;
			_spinnerController = spinnerController;
			_viewControllerFactory = viewControllerFactory;
			_windowsService = windowsService;
			_threadController = threadController;
			_facebookService = facebookService;
			_delayedStartLauncher = delayedStartLauncher;
			_storeServiceFactory = storeServiceFactory;
			_backgroundView = backgroundView;
			_modalViewStack = modalViewStack;
			_setupProtocolSettings = setupProtocolSettings;

			_processEventService = processEventService;
			processEventService.LoginSucceeded += ProcessEventServiceOnLoginSucceeded;
			processEventService.LoginFailed += ProcessEventServiceOnLoginFailed;
			processEventService.LogoutSucceeded += ProcessEventServiceOnLogoutSucceeded;
			processEventService.RegisterSucceeded += ProcessEventServiceOnRegisterSucceeded;
			processEventService.BonusGrantedEvent += ProcessEventServiceOnBonusGrantedEvent;
			processEventService.RegisterFailed += ProcessEventServiceOnRegisterFailed;
			processEventService.RemoteLogout += ProcessEventServiceOnRemoteLogout;
			processEventService.UserAccountUpdated += ProcessEventServiceOnUserAccountUpdated;
			processEventService.RestoreSessionSucceeded += ProcessEventServiceOnRestoreSessionSucceeded;
			processEventService.RestoreSessionFailed += ProcessEventServiceOnRestoreSessionFailed;
			processEventService.MapLeft += ProcessEventServiceOnMapLeft;

			_view.ButtonClicked += ViewOnButtonClicked;

			connectionService.ConnectingInterrupted += ConnectionServiceOnConnectingInterrupted;
			connectionService.NetworkErrorHappened += ConnectionServiceOnNetworkErrorHappened;

			_processEventService.ChangeNicknameSucceeded += ProcessEventServiceOnChangeNicknameSucceeded;

			_view.SetBonusCoinsAmount(_setupProtocolSettings.ConnectToFacebookBonus);
		}

		public event Action EscapePressed;
		public event Action LoginFailed;
		public event Action RemoteLogout;
		public event Action RestoreSessionFailed;

		public event Action QuitGame;

		/// <summary>
		/// Creates the main menu controller on first access and wires its logout, Facebook and
		/// escape events in the same step, so every later access returns the same wired instance.
		/// </summary>
		private IMainMenuController MainMenuController
		{
			get
			{
				if (_mainMenuController == null)
				{
					_mainMenuController = _viewControllerFactory.CreateMainMenuController();
					_mainMenuController.LogoutPressed += MainMenuControllerOnLogoutPressed;
					_mainMenuController.LoginAsFacebookPerform += MainMenuControllerOnLoginAsFacebookPerform;
					_mainMenuController.ReloginWithFacebookPerform += MainMenuControllerOnReloginWithFacebookPerform;
					_mainMenuController.EscapePressed += OnEscapePressed;
				}
				return _mainMenuController;
			}
		}

		private Controller.Store.SkinList.ISkinListController SkinListController
		{
			get { return _skinListController ?? (_skinListController = _viewControllerFactory.CreateSkinListController()); }
		}

		private IStoreService StoreService
		{
			get { return _storeService ?? (_storeService = _storeServiceFactory.Create()); }
		}

		/// <summary>
		/// True when either stored guest credential is in the cleared state that ResetSessionInfo
		/// writes (empty key or id -1). In that case the guest button registers instead of logging
		/// in.
		/// </summary>
		private bool IsGuestRegisterDataEmpty
		{
			get
			{
				return _optionsService.Options.UserAuthKey.Equals(string.Empty) ||
					_optionsService.Options.UserAuthId == -1;
			}
		}

		public override IView View
		{
			get { return _view; }
		}

		/// <summary>
		/// Any options save cancels and rebuilds the chunk schedule, so the new
		/// IsNotificationEnabled value and stored data take effect.
		/// </summary>
		private void OptionsServiceOnOptionsSaved()
		{
			UpdateChunkRentNotifications();
		}

		/// <summary>
		/// Drops a pending rejoin subscription left by a restored on-map session, then forces the
		/// main menu back into view.
		/// </summary>
		private void ProcessEventServiceOnMapLeft()
		{
			_processEventService.MapRejoined -= ProcessEventServiceOnMapRejoined;
			MainMenuController.ShowViewForcibly();
		}

		/// <summary>
		/// The Facebook handlers in this class detach themselves only when one of them fires, so
		/// after a network error the service resets its own subscriptions.
		/// </summary>
		private void ConnectionServiceOnNetworkErrorHappened()
		{
			_facebookService.ResetSubscriptions();
		}

		/// <summary>
		/// Raises RemoteLogout and clears the session at once, then queues the UI work on the main
		/// thread. Only LOGIN_FROM_ANOTHER_CLIENT also wipes the stored credentials; banned and
		/// removed users keep them. Unknown reasons show a generic dialog and send a problem
		/// report. Closing the dialog goes to DialogWindowControllerOnClosed, which can log in
		/// again or quit.
		/// </summary>
		private void ProcessEventServiceOnRemoteLogout(pRemoteLogoutReason reason)
		{
			OnRemoteLogout();

			_account.ClearSession();

			_threadController.AddTaskToMainThread(() =>
			{
				_spinnerController.Close();

				switch (reason)
				{
					case pRemoteLogoutReason.LOGIN_FROM_ANOTHER_CLIENT:
						ResetSessionInfo();
						_windowsService.DialogWindowController.ShowDoubleLoginErrorDialog();
						break;
					case pRemoteLogoutReason.USER_BANNED:
						_windowsService.DialogWindowController.ShowDeviceBannedErrorDialog();
						break;
					case pRemoteLogoutReason.USER_REMOVED:
						_windowsService.DialogWindowController.ShowUserRemovedErrorDialog();
						break;
					default:
						_windowsService.DialogWindowController.ShowInternalServerErrorDialog();
						Logger.LogError(Logger.LogComponents.Network, "Uncaught error: " + reason);
						global::Tools.ProblemReportSender.
							SendReportAProblem(string.
								Format("RemoteLogout: {0}", reason));
						break;
				}

				// Subscribed after the dialog is shown; the handler removes itself when the dialog
				// closes.
				_windowsService.DialogWindowController.Closed += DialogWindowControllerOnClosed;
			});
		}

		/// <summary>
		/// Runs once per restore: it unsubscribes before forcing the map join with the server's
		/// player info, chunk positions and tick.
		/// </summary>
		private void ProcessEventServiceOnMapRejoined(pPlayerInfo pPlayerInfo, List<pChunkPosition> pChunkPositions, long tick)
		{
			_processEventService.MapRejoined -= ProcessEventServiceOnMapRejoined;
			MainMenuController.ForceJoinMap(pPlayerInfo, pChunkPositions, tick);
		}

		/// <summary>
		/// When a reconnect follows, the session is kept so ProcessConnectionSuccessful can restore
		/// it. Otherwise it is cleared, and the next connection goes through Login.
		/// </summary>
		private void ConnectionServiceOnConnectingInterrupted(bool shouldReconnect)
		{
			if (!shouldReconnect)
			{
				_account.ClearSession();
			}
		}

		/// <summary>
		/// Each of the three Facebook handlers removes all three, so at most one of them runs per
		/// attempt and repeated attempts don't stack handlers. Here Facebook was already logged in,
		/// so the game login is sent with the Facebook session type.
		/// </summary>
		private void FacebookServiceOnFacebookAlreadyLogin()
		{
			Login(SessionType.Facebook);

			_facebookService.FacebookLoginSucceeded -= FacebookServiceOnFacebookLoginSucceeded;
			_facebookService.FacebookLoginFailed -= FacebookServiceOnFacebookLoginFailed;
			_facebookService.FacebookAlreadyLogin -= FacebookServiceOnFacebookAlreadyLogin;
		}

		/// <summary>
		/// When the Facebook login fails, the stored credentials are wiped and the account view is
		/// shown again.
		/// </summary>
		private void FacebookServiceOnFacebookLoginFailed()
		{
			ResetSessionInfo();
			ShowView();

			_facebookService.FacebookLoginSucceeded -= FacebookServiceOnFacebookLoginSucceeded;
			_facebookService.FacebookLoginFailed -= FacebookServiceOnFacebookLoginFailed;
			_facebookService.FacebookAlreadyLogin -= FacebookServiceOnFacebookAlreadyLogin;
		}

		/// <summary>
		/// On a fresh Facebook login, registers with the server using the Facebook user id and
		/// access token plus the stored name and device identifier. RegisterSucceeded then stores
		/// the returned credentials and sends the login. LogoutSucceeded also calls this directly
		/// for a relogin.
		/// </summary>
		private void FacebookServiceOnFacebookLoginSucceeded()
		{
			_processActionService.FacebookRegisterAction(FB.UserId, _optionsService.Options.FacebookName, FB.AccessToken, _optionsService.Options.UniqueIdentifier);

			_facebookService.FacebookLoginSucceeded -= FacebookServiceOnFacebookLoginSucceeded;
			_facebookService.FacebookLoginFailed -= FacebookServiceOnFacebookLoginFailed; 
			_facebookService.FacebookAlreadyLogin -= FacebookServiceOnFacebookAlreadyLogin;
		}

		/// <summary>
		/// The session type is stored before the login is sent, so LoginSucceeded can read it for
		/// the analytics event and the guest check.
		/// </summary>
		private void Login(SessionType sessionType)
		{
			_optionsService.SetLastSessionType(sessionType);
			_processActionService.LoginAction(sessionType);
		}

		/// <summary>
		/// Only sets the flag; the Facebook login itself starts from LogoutSucceeded once the
		/// logout reply arrives.
		/// </summary>
		private void MainMenuControllerOnLoginAsFacebookPerform()
		{
			_autoLoginWithFacebook = true;
		}

		/// <summary>
		/// Ignored unless a Facebook login was seen during the guest session. In that case it runs
		/// the normal logout, and LogoutSucceeded continues with the Facebook register.
		/// </summary>
		private void MainMenuControllerOnReloginWithFacebookPerform()
		{
			if (_reloginWithFacebook)
			{
				MainMenuControllerOnLogoutPressed();
			}
		}
		
		/// <summary>
		/// Bonus messages are shown only when the player isn't on the map. Only REGULAR reschedules
		/// its notification, and types not listed here are ignored.
		/// </summary>
		private void ProcessEventServiceOnBonusGrantedEvent(pBonusGrantedEvent bonusGrantedEvent)
		{
			switch (bonusGrantedEvent.type)
			{
				case pBonusType.REGULAR:
					if (!_processActionService.CheckState(GameState.OnMap))
					{
						_windowsService.MessageWindowController.ShowRegularBonusMessage(bonusGrantedEvent.amount);
					}
					UpdateBonusNotifications();
					break;
				case pBonusType.FRIEND_SUGGESTION:
					if (!_processActionService.CheckState(GameState.OnMap))
					{
						_windowsService.MessageWindowController.ShowFriendSuggestionBonusMessage(bonusGrantedEvent.amount);
					}
					break;
				case pBonusType.FACEBOOK_REGISTRATION:
					if (!_processActionService.CheckState(GameState.OnMap))
					{
						_windowsService.MessageWindowController.ShowFacebookRegistrationBonusMessage(bonusGrantedEvent.amount);
					}
					break;
			}
		}

		/// <summary>
		/// Skipped when notifications are off. The same fixed id is used each time, with the delay
		/// taken from _account.BonusTimeLeft.
		/// </summary>
		private void UpdateBonusNotifications()
		{
			Logger.Log(Logger.LogComponents.Options, "Update Bonus Notifications!!!");
			if(!_optionsService.Options.IsNotificationEnabled)return;

			Logger.Log(Logger.LogComponents.Options, "Setting RegularBonus notification with id: " + BonusNotificationDefaultId +
				                                         " in " + _account.BonusTimeLeft + " seconds");
			NotificationService.SendNotification(
				BonusNotificationDefaultId,
				_account.BonusTimeLeft,
				LangResources.Messages.RegularBonusNotification,
				true,
				false,
				true
            );
		}

		/// <summary>
		/// The main menu's EscapePressed is wired to this method too, so both screens raise the
		/// same event.
		/// </summary>
		protected override void OnEscapePressed()
		{
			if (EscapePressed != null)
			{
				EscapePressed();
			}
		}

		/// <summary>
		/// Shows the spinner, asks the server to log out and clears the options-side login state.
		/// The rest of the flow runs in ProcessEventServiceOnLogoutSucceeded.
		/// </summary>
		private void MainMenuControllerOnLogoutPressed()
		{
			_spinnerController.Show(WaitingType.None, 3);

			_processActionService.LogoutAction();
			_optionsService.LogOut();
		}

		/// <summary>
		/// A game-state mismatch drops both the in-memory session and the stored credentials.
		/// </summary>
		private void OnRequiredGameStateProblem()
		{
			_account.ClearSession();
			ResetSessionInfo();
		}

		private void ProcessEventServiceOnChangeNicknameSucceeded(string playerName)
		{
			_account.PlayerName = playerName;
		}

		/// <summary>
		/// Decides what follows a logout from the two Facebook flags, in order. A pending relogin
		/// registers with Facebook at once and returns. Otherwise an existing Facebook login is
		/// ended, and without an auto-login request the credentials are wiped and the account view
		/// is shown. With auto-login, the Facebook handlers are attached and the Facebook login
		/// starts.
		/// </summary>
		private void ProcessEventServiceOnLogoutSucceeded()
		{
			_processActionService.SetGameState(GameState.Account);

			// Detaches the watchers added after a guest login, so they can't set
			// _reloginWithFacebook later.
			_facebookService.FacebookLoginSucceeded -= OnFacebookLoginSucceeded;
			_facebookService.FacebookAlreadyLogin -= OnFacebookLoginSucceeded;

			_account.ClearSession();

			if (!_reloginWithFacebook && _facebookService.IsLoggedIn)
			{
				_facebookService.Logout();
			}
			else if (_reloginWithFacebook)
			{
				FacebookServiceOnFacebookLoginSucceeded();
				return;
			}

			if (!_autoLoginWithFacebook)
			{
				ResetSessionInfo();
				ShowView();
				return;
			}

			_isGuest = false;

			_facebookService.FacebookLoginSucceeded += FacebookServiceOnFacebookLoginSucceeded;
			_facebookService.FacebookLoginFailed += FacebookServiceOnFacebookLoginFailed;
			_facebookService.FacebookAlreadyLogin += FacebookServiceOnFacebookAlreadyLogin;

			_facebookService.Login();
			// Cleared once the Facebook login has started, so Login(bool) stops returning early
			// and a later logout returns to the account view.
			_autoLoginWithFacebook = false;
		}

		private void ProcessEventServiceOnNotificationMessage(string message)
		{
			_windowsService.MessageWindowController.ShowServerMessage(message);
		}

		/// <summary>
		/// Clears the session, returns to the Account state and logs in with guest auto-login
		/// allowed. A stored guest session therefore goes straight to the server, while Facebook
		/// and None follow their usual branches. Screen sleep goes back to the system setting.
		/// </summary>
		private void ProcessEventServiceOnRestoreSessionFailed(ActionError actionError)
		{
			OnRestoreSessionFailed();

			_account.ClearSession();

			_processActionService.SetGameState(GameState.Account);
			Login(true);

			Screen.sleepTimeout = SleepTimeout.SystemSetting;
		}

		/// <summary>
		/// Puts the stored credentials into the cleared state tested by IsGuestRegisterDataEmpty
		/// and sets the session type to None, so the next Login(bool) shows the account view.
		/// </summary>
		private void ResetSessionInfo()
		{
			_optionsService.SetUserAuthId(-1);
			_optionsService.SetUserAuthKey(string.Empty);
			_optionsService.SetFacebookId(string.Empty);
			_optionsService.SetLastSessionType(SessionType.None);
		}

		/// <summary>
		/// Reuses the player id and session secret kept in _account from the last login.
		/// </summary>
		private void RestoreSession()
		{
			_spinnerController.Show(WaitingType.None, 3);
			_processActionService.RestoreSessionAction(_account.PlayerId, _account.SessionSecret);
		}

		/// <summary>
		/// Detaches itself first, so the next close of the message window doesn't reopen the input
		/// a second time.
		/// </summary>
		private void ReturnToUsernameInputWindow()
		{
			_windowsService.MessageWindowController.Closed -= ReturnToUsernameInputWindow;

			ShowUsernameInputWindow();
		}

		/// <summary>
		/// The flag is cleared before the list is shown, so the skin list opens only once.
		/// </summary>
		private void ShowSkinList()
		{
			_showSkinList = false;
			SkinListController.Show(false);
		}

		private void UpdateUserInfo(pUserAccountInfo userAccountInfo)
		{
			_optionsService.UpdateUserInfo(userAccountInfo);
		}

		private void OnRestoreSessionFailed()
		{
			if (RestoreSessionFailed != null)
			{
				RestoreSessionFailed();
			}
		}

		private void OnRemoteLogout()
		{
			var handler = RemoteLogout;
			if (handler != null)
			{
				handler();
			}
		}

		private void OnLoginFailed()
		{
			var handler = LoginFailed;
			if (handler != null)
			{
				handler();
			}
		}

		/// <summary>
		/// Shows the spinner, then branches on the stored session type. Facebook starts a Facebook
		/// login; Guest logs in directly only when isGuestAutoLogin is true and otherwise shows the
		/// account view; None shows the account view, whose ShowView closes the spinner again. For
		/// example, after a failed restore, Login(true) with a stored Guest type sends
		/// LoginAction(Guest) without showing any screen.
		/// </summary>
		public void Login(bool isGuestAutoLogin = false)
		{
			_spinnerController.Show(WaitingType.None, 3);

			// A Facebook login requested from the main menu is driven by LogoutSucceeded, so this
			// call leaves it alone.
			if (_autoLoginWithFacebook)
			{
				return;
			}

			switch (_optionsService.Options.LastSessionType)
			{
				case SessionType.Facebook:
					_isGuest = false;

					_facebookService.FacebookLoginSucceeded += FacebookServiceOnFacebookLoginSucceeded;
					_facebookService.FacebookLoginFailed += FacebookServiceOnFacebookLoginFailed;
					_facebookService.FacebookAlreadyLogin += FacebookServiceOnFacebookAlreadyLogin;

					_facebookService.Login();
					break;
				case SessionType.Guest:
					if (isGuestAutoLogin)
					{
						Login(SessionType.Guest);
						break;
					}
					ShowView();
					break;
				case SessionType.None:
					ShowView();
					break;
			}
		}

		/// <summary>
		/// Resets both Facebook flags, then restores the existing session when still logged in on
		/// the same server, or logs in otherwise. A switch to another server always goes through
		/// Login with guest auto-login, so a stored guest session reconnects without the account
		/// screen.
		/// </summary>
		public void ProcessConnectionSuccessful(bool connectingToTheOtherServer = false)
		{
			_reloginWithFacebook = false;
			_autoLoginWithFacebook = false;

			if (_account.IsLoggedIn && !connectingToTheOtherServer)
			{
				RestoreSession();
			}
			else
			{
				Login(connectingToTheOtherServer);
			}
		}

		/// <summary>
		/// Puts the game in the Account state, closes any spinner and shows the background before
		/// the base class pushes the view. It subscribes to server notification messages on every
		/// call.
		/// </summary>
		public override void ShowView(bool nonStackable = false)
		{
			_processActionService.SetGameState(GameState.Account);

			_spinnerController.Close();

			_backgroundView.Show();

			_processEventService.NotificationMessage += ProcessEventServiceOnNotificationMessage;

			base.ShowView(nonStackable);
		}

		/// <summary>
		/// The clicked button sets _isGuest. A guest without stored credentials registers with an
		/// empty name, and one with credentials logs in straight away. Any other button starts a
		/// Facebook login through _delayedStartLauncher with the three Facebook handlers attached.
		/// </summary>
		private void ViewOnButtonClicked(AccountButtonType buttonType)
		{
			_isGuest = buttonType == AccountButtonType.Guest;

			_spinnerController.Show(WaitingType.None, 3);

			if (_isGuest)
			{
				if (IsGuestRegisterDataEmpty)
				{
					_processActionService.GuestRegisterAction(_optionsService.Options.UniqueIdentifier, string.Empty);
					return;
				}

				Login(true);
				return;
			}

			_delayedStartLauncher.PerformAction(() =>
			{
				_facebookService.FacebookLoginSucceeded += FacebookServiceOnFacebookLoginSucceeded;
				_facebookService.FacebookLoginFailed += FacebookServiceOnFacebookLoginFailed;
				_facebookService.FacebookAlreadyLogin += FacebookServiceOnFacebookAlreadyLogin;
				_facebookService.Login();
			},
			20);			
		}

		/// <summary>
		/// Shared close handler for error dialogs. A non-guest session is logged out of Facebook
		/// first, then the handler detaches itself. Positive retries Login() without guest
		/// auto-login, so a guest lands on the account view. Negative raises QuitGame, Neutral does
		/// nothing, and any other value throws.
		/// </summary>
		private void DialogWindowControllerOnClosed(WindowButtonType windowButtonType)
		{
			if (!_isGuest)
			{
				_facebookService.Logout();
			}
			_windowsService.DialogWindowController.Closed -= DialogWindowControllerOnClosed;

			switch (windowButtonType)
			{
				case WindowButtonType.Positive:
					Login();
					break;
				case WindowButtonType.Negative:
					OnQuitGame();
					break;
				case WindowButtonType.Neutral:
					break;
				default:
					throw new ArgumentOutOfRangeException("windowButtonType");
			}
		}

		/// <summary>
		/// Attached after a guest login. On a later Facebook login it detaches from both events and
		/// marks the session for a Facebook relogin.
		/// </summary>
		private void OnFacebookLoginSucceeded()
		{
			_facebookService.FacebookLoginSucceeded -= OnFacebookLoginSucceeded;
			_facebookService.FacebookAlreadyLogin -= OnFacebookLoginSucceeded;
			_reloginWithFacebook = true;
		}

		private void OnQuitGame()
		{
			if (QuitGame != null)
			{
				QuitGame();
			}
		}

		/// <summary>
		/// Raises LoginFailed and clears both the session and the stored credentials. It then shows
		/// a dialog for the error, and closing that dialog goes to DialogWindowControllerOnClosed.
		/// </summary>
		private void ProcessEventServiceOnLoginFailed(ActionError error, long banTimeLeft)
		{
			OnLoginFailed();

			_account.ClearSession();

			_spinnerController.Close();

			ResetSessionInfo();

			switch (error)
			{
				case ActionError.INVALID_DEVICE_ID:
					_windowsService.DialogWindowController.ShowInvalidDeviceIdErrorDialog();
					break;
				case ActionError.DOUBLE_LOGIN:
					_windowsService.DialogWindowController.ShowDoubleLoginErrorDialog();
					global::Tools.ProblemReportSender.SendReportAProblem(string.Format("LoginFailed: {0}", error.ToString()));
					break;
				case ActionError.BANNED_USER:
					// banTimeLeft is divided by 1000, then split into minutes and remaining
					// seconds. For example, 125000 gives 125, which becomes 2 minutes and 5
					// seconds.
					var timeBanLeft = banTimeLeft/1000;

					long seconds;
					var minutes = Math.DivRem(timeBanLeft, 60, out seconds);

					_windowsService.DialogWindowController.ShowBannedUserErrorDialog(minutes, seconds);
					break;
				case ActionError.PERMANENTLY_BANNED_USER:
					_windowsService.DialogWindowController.ShowPermanentlyBannedUserErrorDialog();
					break;
				default:
					_windowsService.DialogWindowController.ShowInternalServerErrorDialog();
					// PLAYER_LIMIT_EXCEEDED shows the generic dialog but sends no problem report.
					if (!error.Equals(ActionError.PLAYER_LIMIT_EXCEEDED)) 
					{
						global::Tools.ProblemReportSender.
							SendReportAProblem(string.
								Format("LoginFailed: {0}", error));
					}
					break;
			}

			_windowsService.DialogWindowController.Closed += DialogWindowControllerOnClosed;
		}

		/// <summary>
		/// Closes the spinner, initializes _account with the server data and session secret, starts
		/// the store exchanges, and copies the nickname, last position and skin into options. Both
		/// view stacks are cleared before the main menu shows, so the account screen isn't left
		/// underneath it.
		/// </summary>
		private void ProcessEventServiceOnLoginSucceeded(pUserAccountInfo userAccountInfo, long sessionSecret)
		{
			_spinnerController.Close();

			_processActionService.SetGameState(GameState.MainMenu);

			_account.Init(userAccountInfo, sessionSecret);
			StoreService.InitializeExchanges();

			_optionsService.SetNickname(_account.PlayerName);
			_optionsService.SetLastPosition(new Vector2i(userAccountInfo.last_position.x, userAccountInfo.last_position.z));

			_optionsService.SetSkin();

			Logger.Log(Logger.LogComponents.Network, "ProcessEventServiceOnLoginSucceeded - userAccountInfo.user_id: " + userAccountInfo.user_id);

			_viewStack.Clear();
			_modalViewStack.Clear();

			_autoLoginWithFacebook = false;
			_reloginWithFacebook = false;

			MainMenuController.ShowView();

			// LastSessionType was set before the request, by Login(SessionType) or by
			// RegisterSucceeded.
			Flurry.LogEvent(_optionsService.Options.LastSessionType == SessionType.Facebook ? "LoginAsFacebook" : "LoginAsGuest"); 

			// Set when a nickname had to be chosen after NICKNAME_ALREADY_IN_USE, so the skin list opens
			// once after the first login.
			if (_showSkinList)
			{
				ShowSkinList();
			}

			// A guest session watches for a later Facebook login, so the main menu can offer a
			// relogin with it.
			if (_optionsService.Options.LastSessionType.Equals(SessionType.Guest))
			{
				_facebookService.FacebookLoginSucceeded += OnFacebookLoginSucceeded;
				_facebookService.FacebookAlreadyLogin += OnFacebookLoginSucceeded;
			}

			// Rebuilds the chunk notifications from the rented chunks that were just loaded.
			UpdateChunkRentNotifications();
		}

		/// <summary>
		/// Prefills the stored nickname and caps the input at MaxNicknameLength. The result arrives
		/// in InputWindowControllerOnClosed.
		/// </summary>
		private void ShowUsernameInputWindow()
		{
		    _windowsService.InputWindowController.Closed +=
		        InputWindowControllerOnClosed;
            _windowsService.InputWindowController.ShowUsernameInput(_optionsService.Options.Nickname, _setupProtocolSettings.MaxNicknameLength);
		}

        /// <summary>
        /// Closes the spinner and picks a follow-up for each error. Errors shown in the message
        /// window reopen the username input when closed, dialog errors go to
        /// DialogWindowControllerOnClosed, and unknown errors are logged and reported.
        /// </summary>
        private void ProcessEventServiceOnRegisterFailed(ActionError actionError)
		{
			_spinnerController.Close();

			switch (actionError)
			{
				// NICKNAME_ALREADY_IN_USE asks the player for a nickname instead of showing an error. The
				// skin list follows after login.
				case ActionError.NICKNAME_ALREADY_IN_USE:
					_showSkinList = true;
					ShowUsernameInputWindow();
					return;
				case ActionError.BAD_CREDENTIALS:
					_windowsService.MessageWindowController.ShowInvalidNicknameErrorMessage();
					_windowsService.MessageWindowController.Closed += ReturnToUsernameInputWindow;
					break;
				case ActionError.INVALID_DEVICE_ID:
					_windowsService.DialogWindowController.ShowInvalidDeviceIdErrorDialog();
					_windowsService.DialogWindowController.Closed += DialogWindowControllerOnClosed;
					break;
				case ActionError.BAD_WORD:
					_windowsService.MessageWindowController.ShowBadWordErrorMessage();
					_windowsService.MessageWindowController.Closed += ReturnToUsernameInputWindow;
					break;
				case ActionError.INVALID_NICKNAME:
					_windowsService.MessageWindowController.ShowNicknameAlreadyInUseErrorMessage();
					_windowsService.MessageWindowController.Closed += ReturnToUsernameInputWindow; 
					break;
				default:
					_windowsService.DialogWindowController.ShowInternalServerErrorDialog();
					_windowsService.DialogWindowController.Closed += DialogWindowControllerOnClosed;
					Logger.LogError("Uncaught error: " + actionError);
					global::Tools.ProblemReportSender.
						SendReportAProblem(string.
							Format("RegisterFailed: {0}", actionError));
					break;
			}
		}

		/// <summary>
		/// Facebook credentials are checked first, and when both are null nothing is sent. The
		/// stored id, key and type are what a later Login(bool) and IsGuestRegisterDataEmpty read.
		/// </summary>
		private void ProcessEventServiceOnRegisterSucceeded(pFacebookLoginCredentials fbLoginCredentials, pGuestLoginCredentials guestLoginCredentials)
		{
			if (fbLoginCredentials != null)
			{
				_optionsService.SetLastSessionType(SessionType.Facebook);
				_optionsService.SetUserAuthId(fbLoginCredentials.id);
				_optionsService.SetUserAuthKey(fbLoginCredentials.auth_key);
				_optionsService.SetFacebookId(fbLoginCredentials.facebook_id);

				_processActionService.LoginAction(SessionType.Facebook);
			}
			else if (guestLoginCredentials != null)
			{
				_optionsService.SetLastSessionType(SessionType.Guest);
				_optionsService.SetUserAuthId(guestLoginCredentials.id);
				_optionsService.SetUserAuthKey(guestLoginCredentials.auth_key);
				
				_processActionService.LoginAction(SessionType.Guest);
			}
		}

		/// <summary>
		/// Positive checks the trimmed name. An empty name, or one outside the inclusive
		/// MinNicknameLength to MaxNicknameLength range, shows an error whose close reopens the
		/// input; a valid name registers the guest with it. Negative returns to the account view,
		/// and other values throw.
		/// </summary>
		private void InputWindowControllerOnClosed(WindowButtonType windowButtonType, string name)
		{
			switch (windowButtonType)
			{
				case WindowButtonType.Positive:
					if (string.IsNullOrEmpty(name = name.Trim()))
					{
						_windowsService.MessageWindowController.ShowEmptyNameErrorMessage();
						_windowsService.MessageWindowController.Closed += ReturnToUsernameInputWindow;
						return;
					}

					if (name.Length < _setupProtocolSettings.MinNicknameLength ||
						name.Length > _setupProtocolSettings.MaxNicknameLength)
					{
						_windowsService.MessageWindowController.ShowInvalidNicknameErrorMessage();
						_windowsService.MessageWindowController.Closed += ReturnToUsernameInputWindow;
						return;
					}

					_spinnerController.Show(WaitingType.Connecting, 3);
					_processActionService.GuestRegisterAction(_optionsService.Options.UniqueIdentifier, name);
					break;
				case WindowButtonType.Negative:
					ShowView();
					break;
				default:
					throw new ArgumentOutOfRangeException("windowButtonType");
			}
		}

		/// <summary>
		/// Works like LoginSucceeded but also refreshes the stored user info. If _account reports
		/// the map already joined, the current views stay as they are. Otherwise the stacks are
		/// cleared and the main menu shown; when the server says the player was on a map, the
		/// spinner waits for MapRejoined.
		/// </summary>
		private void ProcessEventServiceOnRestoreSessionSucceeded(pUserAccountInfo userAccountInfo, bool isOnMap, long sessionSecret)
		{
			_processActionService.SetGameState(GameState.MainMenu);

			_account.Init(userAccountInfo, sessionSecret);
			StoreService.InitializeExchanges();
			UpdateUserInfo(userAccountInfo);

			if (_account.MapJoined)
			{
				return;
			}

			_viewStack.Clear();
			_modalViewStack.Clear();

			_autoLoginWithFacebook = false;
			_reloginWithFacebook = false;

			MainMenuController.ShowView();

			if (isOnMap)
			{
				_processEventService.MapRejoined += ProcessEventServiceOnMapRejoined;
				_spinnerController.Show(WaitingType.Connecting, 3);
			}
		}

		/// <summary>
		/// Updates _account and options, then reschedules, so the notifications follow the new
		/// rented chunks list.
		/// </summary>
		private void ProcessEventServiceOnUserAccountUpdated(pUserAccountInfo userAccountInfo)
		{
			_account.UpdateInfo(userAccountInfo);
			UpdateUserInfo(userAccountInfo);

			UpdateChunkRentNotifications();
		}

		/// <summary>
		/// Cancels every id stored by the previous update and saves an empty list, so those ids
		/// aren't cancelled again.
		/// </summary>
		private void CancelChunkRentNotifications()
		{
			foreach (var notificationId in _optionsService.Options.NotificationIds)
			{
                Logger.Log(Logger.LogComponents.Options, "CancelNotifications id: " + notificationId);
				NotificationService.CancelNotification(notificationId);
			}
			_optionsService.SetNotificationIds(new List<int>());
		}

		private int GenerateNotificationId()
		{
			// Keeps the low 32 bits of the current tick count and casts them to int, which can
			// come out negative, so Abs makes the id non-negative. Ids taken within one clock tick
			// would match, so each id is kept above the previous one.
			var id = Mathf.Abs((int) (System.DateTime.Now.Ticks & 0xFFFFFFFFL));
			if (id <= _lastNotificationId)
				id = _lastNotificationId + 1;
			_lastNotificationId = id;
            Logger.Log(Logger.LogComponents.Options, "Generated NotificationId: " + id);
			return id;
		}

		/// <summary>
		/// Always cancels the previous schedule first. If notifications are enabled, it then builds
		/// two kinds of notification from the rented chunks that still have time left. The first
		/// loop adds at most one 10:00 reminder per expiry day. The second loop adds an
		/// exact-expiry notification unless it falls within 30 minutes of any time already
		/// scheduled. Delays are in milliseconds from now, and the new ids are saved for the next
		/// cancel.
		/// </summary>
		private void UpdateChunkRentNotifications()
		{
			Logger.Log(Logger.LogComponents.Options, "UpdateChunkRentNotifications!!!");
			CancelChunkRentNotifications();

			var notificationIds = new List<int>();

			if (_optionsService.Options.IsNotificationEnabled)
			{
				var daysBefore = new List<int>();
				var times = new List<TimeSpan>();

				var currentTime = DateTime.Now;
				// This is 10:00 today; adding the day count gives 10:00 on the expiry day.
				var currentExpired10Am = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, 10, 0, 0);

				foreach (var r in _account.RentedChunks)
				{
					if (r.TimeLeft <= TimeSpan.Zero)
						continue;

					// Chunks expiring before 10:00 are skipped, since that day's reminder would
					// come after they expire.
					var expirationTime = currentTime + r.TimeLeft;
					if (expirationTime.Hour < 10)
						continue;

					// Counts days from midnight today. At 08:00 with 2 days 5 hours left, expiry
					// is 13:00 two days on, so days is 2 and the span is 10:00 on that day minus
					// 08:00, which is 2 days 2 hours.
					var days = (expirationTime - DateTime.Today).Days;
					// A chunk expiring today gets no 10:00 reminder once today's ten o'clock hour
					// is over.
					if (days == 0 && currentTime.Hour > 10)
						continue;

					// Only one 10:00 reminder is made per day, shared by every chunk expiring that
					// day.
					if (daysBefore.Contains(days))
						continue;

					daysBefore.Add(days);

					var span = currentExpired10Am.AddDays(days) - currentTime;

					times.Add(span);

					var currentId = GenerateNotificationId();

					Logger.Log(Logger.LogComponents.Options,
							"Set 10am Notification to: " + span + " in " + (long)span.TotalMilliseconds + " with id: " + currentId);

					notificationIds.Add(currentId);
					
					NotificationService.SendNotification(
						currentId,
						(long)span.TotalMilliseconds,
						LangResources.Messages.ChunkExpirationNotification,
						true,
						false,
						true
					);
				}

				Logger.Log(Logger.LogComponents.Options, "added 10Am Notifications count: " + daysBefore.Count);

				foreach (var r in _account.RentedChunks)
				{
					if (r.TimeLeft <= TimeSpan.Zero)
						continue;

					var rentedChunk = r;
					// Both spans count from now, so they compare directly. In the example above,
					// the exact time of 2 days 5 hours is 180 minutes from the 2 days 2 hours
					// reminder and gets its own notification. A second chunk with 2 days 5 hours
					// 10 minutes left would be 10 minutes from it and would be skipped.
					if (times.Any(x => Mathf.Abs((float)(x.TotalMinutes - rentedChunk.TimeLeft.TotalMinutes)) < _minMinutesBetweenNotifications))
						continue;
					
					// Added so that later chunks keep the same 30 minute distance from this one.
					times.Add(r.TimeLeft);

					var currentId = GenerateNotificationId();

					Logger.Log(Logger.LogComponents.Options,
								"Set Exact Notification to: " + r.TimeLeft + " in " + (long)r.TimeLeft.TotalMilliseconds + " with id: " + currentId);

					notificationIds.Add(currentId);
					
					NotificationService.SendNotification(
						currentId,
						(long)r.TimeLeft.TotalMilliseconds,
						LangResources.Messages.ChunkExpiredNotification,
						true,
						false,
						true
					);
				}
				
				Logger.Log(Logger.LogComponents.Options, "Total Notifications count: " + times.Count);
				// Saved only when notifications are enabled; when they are disabled, the empty
				// list written by CancelChunkRentNotifications stays.
				_optionsService.SetNotificationIds(notificationIds);
			}
		}
	}

}
