/*
 * Runs the app's top-level lifecycle: the constructor wires itself to the connection, action,
 * focus and quit events, shows the background and a spinner, then starts connecting. A successful
 * connection marks the app as started, queues the ads session on the main thread and hands control
 * to a lazily created account controller. Network errors that arrive while unfocused set a flag,
 * and the next focus gain reconnects from scratch. Server update notices show a dialog or a
 * blocking message. Quitting either tears down at once or first sends a disconnect action and
 * waits for its confirmation.
 */
using System;
using Planet.Ads;
using Planet.Controller;
using Planet.Controller.Account;
using Planet.Controller.Network;
using Planet.Controller.Shared.Spinner;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Service.ApplicationEvents;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.View;
using protocol;
using Tools;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Logger = Planet.Tools.Logger;

namespace Planet
{
	public class Application : TestableComponent
	{
		/// <summary>
		/// Substrings of stack traces whose exceptions ExceptionHandler drops without logging or
		/// reporting; matching any one of them is enough to skip the exception.
		/// </summary>
		private readonly string[] _exceptions = new string[]
		{
			"UpdateFingerTouchMap",
			"UIPanel.cs:", 
			"AndroidJavaRunnableProxy",
			"UIWidget.GetSides",
			"InvokeJavaProxyMethod",
			"UIPanel.UpdateWidgets",
			"UnityEngine.Transform.get_localPosition",
			"UIRect+AnchorPoint.GetSides",
			"UnityEngine.Vector4.op_Multiply",
			"UnityEngine.Object.CompareBaseObjects",
		    "UISprite.get_border",
		    "UIDrawCall.UpdateMaterials"
		};

		/// <summary>
		/// Stays false until the first successful connection, so focus changes before that never
		/// trigger a reconnect.
		/// </summary>
		private bool _isApplicationStarted;
		/// <summary>
		/// Set by a network error while unfocused and cleared by each successful connection; read
		/// on refocus to decide whether to reconnect.
		/// </summary>
		private bool _connectionLostOnUnfocusedApplication;
		private bool _isFocused;
		/// <summary>
		/// Screen sleep timeout captured on focus loss and written back on focus gain.
		/// </summary>
		private int _savedTimeout;

		private readonly ISpinnerController _spinnerController;
		private readonly IConnectionService _connectionService;
		private readonly IWindowsService _windowsService;
		private readonly IProcessActionService _processActionService;
		private readonly IThreadController _threadController;
		private readonly IFactory<IAccountController> _accountControllerFactory;
		private IAccountController _accountController;
		private readonly IOptionsService _optionsService;

		/// <summary>
		/// Every connection handler is subscribed before Connect is called, so events raised by
		/// that first connection attempt are received.
		/// </summary>
		public Application([Specify(Path = "Scripts")] TestableGameObject obj, IConnectionService connectionService,
			ISpinnerController spinnerController, IWindowsService windowsService,
			IProcessActionService processActionService, IThreadController threadController,  IBackgroundView backgroundView, 
			IOptionsService optionsService, IApplicationEventsService applicationEventsService, IFactory<IAccountController> accountControllerFactory)
			: base(obj)
		{
			Flurry.StartSession();

			backgroundView.Show(true);

			_connectionService = connectionService;
			_windowsService = windowsService;
			_processActionService = processActionService;
			_threadController = threadController;
			_accountControllerFactory = accountControllerFactory;
			
			_optionsService = optionsService;
			
			applicationEventsService.ApplicationFocus += ApplicationEventsServiceOnApplicationFocus;
			_connectionService.NetworkErrorHappened += ConnectionServiceOnNetworkErrorHappened;
			applicationEventsService.ApplicationQuit += ApplicationEventsServiceOnApplicationQuit;

			_spinnerController = spinnerController;

			_processActionService.RequiredGameStateProblem += ProcessActionServiceOnRequiredGameStateProblem;
			_spinnerController.Show(WaitingType.None);
			_connectionService.ConnectionSuccessful += ConnectionServiceOnConnectionSuccessful;
			_connectionService.Reconnecting += ConnectionServiceOnReconnecting;
			_connectionService.UpdateNeeded += ConnectionServiceOnUpdateNeeded;
		    _connectionService.PerformQuit += ConnectionServiceOnPerformQuit;
            _connectionService.Connect();

			// The threaded callback means ExceptionHandler may run off the main thread, which is
			// why its report is queued through _threadController.
			UnityEngine.Application.RegisterLogCallbackThreaded(ExceptionHandler);
		}

		/// <summary>
		/// Created on first access, with its handlers attached once; the first access normally
		/// comes from a successful connection or from closing the update-available dialog.
		/// </summary>
		public IAccountController AccountController
		{
			get
			{
				if (_accountController == null)
				{
					_accountController = _accountControllerFactory.Create();
					_accountController.EscapePressed += AccountControllerOnEscapePressed;
					_accountController.QuitGame += AccountControllerOnQuitGame;
				}
				return _accountController;
			}
		}

		/// <summary>
		/// Only LogType.Exception entries are handled. For example, a trace containing
		/// "UIPanel.cs:" returns before logging, while any unmatched exception is logged and a
		/// problem report is queued.
		/// </summary>
		private void ExceptionHandler(string condition, string stacktrace, LogType type)
		{
			if (type == LogType.Exception)
			{
				foreach (string t in _exceptions)
				{
					if (stacktrace.Contains(t))
					{
						return;
					}
				}
				
				Logger.LogError(string.Format("{0}: {1}\n{2}", type, condition, stacktrace));

				_threadController.AddTaskToMainThread(() => ProblemReportSender.SendReportAProblem("Uncaught exception"));
			}
		}

		/// <summary>
		/// Reports the problem, resets the game state to Init, then disconnects.
		/// </summary>
		private void ProcessActionServiceOnRequiredGameStateProblem()
		{
			ProblemReportSender.SendReportAProblem("RequiredGameStateProblem");
			_processActionService.SetGameState(GameState.Init);
			_connectionService.Disconnect();
		}

		/// <summary>
		/// Not connected or still in Init: tear down at once. Otherwise the disconnect action is
		/// sent, and teardown waits for its ActionSent confirmation.
		/// </summary>
		private void ApplicationEventsServiceOnApplicationQuit()
		{
			if (_connectionService.IsConnected)
			{
				if (_processActionService.CheckState(GameState.Init))
				{
					_connectionService.ForceDisconnect();
					_threadController.Destroy();
				}
				else
				{
					// Subscribe before sending so the DISCONNECT_ACTION confirmation cannot be missed;
					// teardown happens in the ActionSent handler.
					_connectionService.ActionSent += ConnectionServiceOnActionSent;
					_processActionService.DisconnectAction();
					_connectionService.GracefulDisconnect();
				}
			}
			else
			{
				_threadController.Destroy();
			}
		}

		private void ApplicationEventsServiceOnApplicationFocus(bool focusStatus)
		{
			if (focusStatus)
			{
				ImmersiveModeEnabler.HideNavigationBar();
			}

			_isFocused = focusStatus;

			_connectionService.GameWithFocus = _isFocused;
			
			if (!focusStatus)
			{
				_savedTimeout = Screen.sleepTimeout;
				// -2 is Unity's SleepTimeout.SystemSetting, so the device's own timeout applies
				// while the game is in the background.
				Screen.sleepTimeout = -2;
			}
			else
			{
				Screen.sleepTimeout = _savedTimeout;
			}

			if (_isApplicationStarted && focusStatus)
			{
				if (_connectionLostOnUnfocusedApplication)
				{
					_spinnerController.Show(WaitingType.None);
					// Disconnects first if a connection is still open, so Connect always starts
					// fresh.
					if (_connectionService.IsConnected)
					{
						_connectionService.Disconnect();
						
					}
					_connectionService.Connect();
				}
			}
		}

		private void ConnectionServiceOnNetworkErrorHappened()
		{
			if (!_isFocused)
			{
				_connectionLostOnUnfocusedApplication = true;
			}
		}


		private void AccountControllerOnQuitGame()
		{
			QuitGame();
		}

		private void ConnectionServiceOnReconnecting()
		{
			_spinnerController.Show(WaitingType.Connecting);
		}

		/// <summary>
		/// The spinner is closed before any window is shown. An optional update keeps the session
		/// going, while a critical one stops the connection before the blocking message appears.
		/// </summary>
		private void ConnectionServiceOnUpdateNeeded(ClientUpdateUrgency clientUpdateUrgency, string marketUrl)
		{
			_spinnerController.Close();

			switch (clientUpdateUrgency)
			{
				case ClientUpdateUrgency.UpdateAvailable:
					// The handler unsubscribes itself when called, so repeated update notices do
					// not stack handlers.
					_windowsService.DialogWindowController.ClosedWithArg += UpdateAvailableDialogOnClosed;
					_windowsService.DialogWindowController.ShowUpdateAvailableDialog(marketUrl);
					break;
				case ClientUpdateUrgency.CriticalUpdateAvailable:
					_connectionService.Stop(false);
					_windowsService.MessageWindowController.ClosedWithArg += CriticalUpdateAvailableOnClosed;
					_windowsService.MessageWindowController.ShowCriticalUpdateAvailableMessage(marketUrl);
					break;
				default:
					// Any urgency other than the two handled values throws.
					throw new ArgumentOutOfRangeException("clientUpdateUrgency");
			}
		}

		private void CriticalUpdateAvailableOnClosed(object marketUrl)
		{
			_windowsService.MessageWindowController.ClosedWithArg -= CriticalUpdateAvailableOnClosed;
			string url = (string)marketUrl;
			// The store URL is opened with a fixed fallback when the server sent none, and then
			// the game quits.
			UnityEngine.Application.OpenURL(string.IsNullOrEmpty(url) ? "market://details?id=com.example.game" : url);
			QuitGame();
		}

		private void ConnectionServiceOnConnectionSuccessful(bool connectingToTheOtherServer)
		{
			Logger.Log(Logger.LogComponents.Network, "ConnectionServiceOnConnectionSuccessful");

			// AdsManager is started through the main-thread queue rather than inline.
			_threadController.AddTaskToMainThread(()=>AdsManager.StartSession(Debug.isDebugBuild, _optionsService));
			_connectionLostOnUnfocusedApplication = false;
			_isApplicationStarted = true;
			// A reconnection also comes through here, so ProcessConnectionSuccessful may run more
			// than once on the same controller.
			AccountController.ProcessConnectionSuccessful(connectingToTheOtherServer);
		}

		private void AccountControllerOnEscapePressed()
		{
			ShowQuitDialog();
		}

		private void QuitGameDialogOnClosed(WindowButtonType windowButtonType)
		{
			// Unsubscribes first so the handler runs once per dialog; buttons other than Positive
			// or Negative throw.
			_windowsService.DialogWindowController.Closed -= QuitGameDialogOnClosed;
			switch (windowButtonType)
			{
				case WindowButtonType.Positive:
					QuitGame();
					break;
				case WindowButtonType.Negative:
					break;
				default:
					throw new ArgumentOutOfRangeException("windowButtonType");
			}
		}

		private void ConnectionServiceOnPerformQuit()
		{
			QuitGame();
		}

		private void UpdateAvailableDialogOnClosed(WindowButtonType windowButtonType, object marketUrl)
		{
			_windowsService.DialogWindowController.ClosedWithArg -= UpdateAvailableDialogOnClosed;
			string url = (string)marketUrl;
			switch (windowButtonType)
			{
				case WindowButtonType.Positive:
					UnityEngine.Application.OpenURL(string.IsNullOrEmpty(url) ? "market://details?id=com.example.game" : url);
					break;
				case WindowButtonType.Negative:
				case WindowButtonType.Neutral:
					break;
				default:
					throw new ArgumentOutOfRangeException("windowButtonType");
			}
			// Whatever the button, the account flow then continues as a connection that is not to
			// another server.
			AccountController.ProcessConnectionSuccessful(false);
		}

		private void ConnectionServiceOnActionSent(ProtoAction protoAction)
		{
			// Only the DISCONNECT_ACTION sent by DisconnectAction ends the graceful quit; other actions
			// are ignored.
			if (protoAction.ProtoActionType.Equals(pMessage.Type.DISCONNECT_ACTION))
			{
				ConnectionServiceOnSendingFinished();
			}
		}

		/// <summary>
		/// Final step of a graceful quit: stops listening, forces the disconnect and destroys the
		/// thread controller.
		/// </summary>
		private void ConnectionServiceOnSendingFinished()
		{
			_connectionService.ActionSent -= ConnectionServiceOnActionSent;
			_connectionService.ForceDisconnect();
			_threadController.Destroy();
		}

		private void ShowQuitDialog()
		{
			_windowsService.DialogWindowController.ShowQuitGameDialog();
			// Pairs with the self-unsubscribe in QuitGameDialogOnClosed, so each ShowQuitDialog
			// call registers exactly one handler.
			_windowsService.DialogWindowController.Closed += QuitGameDialogOnClosed;
		}

		private void QuitGame()
		{
			UnityEngine.Application.Quit();
		}
	}
}
