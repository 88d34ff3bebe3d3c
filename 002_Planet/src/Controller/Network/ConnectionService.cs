/*
 * Keeps the client connected to the game server. Connect picks a transport and server from the
 * options, and the service made by the factory reports success or an error. On success that
 * service is wired into the action and ping controllers and the setup protocol action is sent.
 * Lost connections, setup failures and connect errors all go through ProcessConnectionLost, which
 * retries up to a limit and otherwise shows the lost-connection dialog, whose buttons reconnect or
 * quit. Most state changes run as tasks queued on the thread controller, and the _isConnecting,
 * _isDisconnecting and _isInterrupted flags keep overlapping calls from acting twice.
 */
using System;
using System.Timers;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Enums.View;
using Planet.Model.Network.Protobuf;
using Planet.Model.Network.Protobuf.Event;
using Planet.Model.Options;
using Planet.Controller.Shared.Spinner;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Tools;
using protocol;
using UnityEngine;
using Tools;

namespace Planet.Controller.Network
{
    public class ConnectionService : IConnectionService
    {
        /// <summary>
        /// AutoReset false means each Start fires Elapsed once, ReconnectInterval (1500 ms) later;
        /// Elapsed runs on a thread-pool thread because no SynchronizingObject is set.
        /// </summary>
        private readonly Timer _connectLaterTimer = new Timer() { AutoReset = false, Interval = ReconnectInterval };
        private readonly ISpinnerController _spinnerController;
        private readonly INetworkServiceFactory _networkServiceFactory;
        private readonly IOptions _options;
        private readonly IPingController _pingController;
        private readonly IProcessActionService _processActionService;
        private readonly ISetupProtocolSettings _setupProtocolSettings;
        private readonly IThreadController _threadController;
        private readonly IWindowsService _windowsService;

        /// <summary>
        /// Transport of the attempt in progress; NetworkServiceOnEventReceived uses it to mark that
        /// transport as working again.
        /// </summary>
        private ConnectionType _currentConnectionType;

        private bool _isDisconnecting;
        /// <summary>
        /// Set when the user interrupts the spinner; it blocks automatic reconnects in CanReconnect
        /// until a successful connection or PerformReconnect clears it.
        /// </summary>
        private bool _isInterrupted;

        /// <summary>
        /// Tick time of the last human action, refreshed by sent human actions and by Stop; it
        /// starts at 0, so while MaxIdleTimeInTicks is nonzero IsClientIdle is true until one of
        /// those sets it.
        /// </summary>
        private long _lastHumanActionAt;
        private const int ReconnectInterval = 1500;
        private INetworkService _networkService;

        /// <summary>
        /// True once a retry cycle ended in the dialog; the next loss then raises Reconnecting
        /// again.
        /// </summary>
        private bool _reconnectionCycleFinished;
        /// <summary>
        /// Attempts in the current retry cycle; reset on setup success, at the end of a cycle and
        /// by PerformReconnect.
        /// </summary>
        private int _reconnectsCount;

        private bool _connectingToTheOtherServer;

        /// <summary>
        /// Transports in the order they are tried, each with a flag meaning it is still worth
        /// trying; GetConnectionMethod clears a flag when it picks that transport, and a first
        /// received event sets it back.
        /// </summary>
        private readonly IndexedDictionary<ConnectionType, bool> _connectionMethodsList =
            new IndexedDictionary<ConnectionType, bool>
            {
                { ConnectionType.Udt, true },
                { ConnectionType.Tcp, true }
            };

        /// <summary>
        /// Set when a connect call threw with DllNotFoundException in its text; the next successful
        /// connection reports it once and clears it.
        /// </summary>
        private bool _dllNotFound;

        /// <summary>
        /// True from the queued Connect task until success or OnConnectionError; Connect,
        /// Disconnect and the retry path do nothing while it is set.
        /// </summary>
        private bool _isConnecting;

        public ConnectionService(INetworkServiceFactory networkServiceFactory, ISetupProtocolSettings setupProtocolSettings, IProcessActionService processActionService, IProcessEventService processEventService, IPingController pingController, IThreadController threadController, IOptions options, ISpinnerController spinnerController, IWindowsService windowsService)
        {
            _networkServiceFactory = networkServiceFactory;
            _setupProtocolSettings = setupProtocolSettings;
            _options = options;
            _spinnerController = spinnerController;
            _windowsService = windowsService;
            _processActionService = processActionService;
            _pingController = pingController;
            _threadController = threadController;

            // The reply to the setup protocol action sent after a socket connects arrives through
            // these two events.
            processEventService.SetupProtocolFailed += ProcessEventServiceOnSetupProtocolFailed;
            processEventService.SetupProtocolSucceeded += ProcessEventServiceOnSetupProtocolSucceeded;

            // Lost pings are handled the same way as a transport reporting a lost connection.
            _pingController.ConnectionLost += NetworkServiceOnConnectionLost;

            _spinnerController.Interrupted += SpinnerControllerOnInterrupted;

            // Timer retries go through the public Connect, which only queues tasks, so the timer
            // thread just enqueues work.
            _connectLaterTimer.Elapsed += (sender, args) =>
            {
                Connect();
            };

            GameWithFocus = true;
        }

        private bool CanReconnect
        {
            // Example: after the sixth attempt in a cycle _reconnectsCount is 6, so the next loss
            // shows the dialog instead of retrying. An idle client, an interrupt or lost focus
            // stop retries at any count.
            get { return _reconnectsCount < 6 && !IsClientIdle && !_isInterrupted && GameWithFocus; }
        }

        private bool IsClientIdle
        {
            // DateTime ticks are 100 ns, so a MaxIdleTimeInTicks of 600,000,000 means 60 s without
            // a human action; a value of 0 turns the idle check off.
            get { return (DateTime.Now.Ticks - _lastHumanActionAt >= _setupProtocolSettings.MaxIdleTimeInTicks) && _setupProtocolSettings.MaxIdleTimeInTicks != 0; }
        }

        public bool GameWithFocus { get; set; }

        public bool IsConnected
        {
            get
            {
                // Null until the first successful connection; after that the last connected
                // service is kept, so this reflects that service's own state.
                return _networkService != null && _networkService.IsConnected;
            }
        }


        public event Action<bool> ConnectionSuccessful;

        public event Action NetworkErrorHappened;

        public event Action Reconnecting;

        public event Action<bool> ConnectingInterrupted;

        public event Action ConnectionLostDialogShown;

        public event Action<ProtoAction> ActionSent;

        public event Action PerformQuit;

        public event Action<ClientUpdateUrgency, string> UpdateNeeded;

        public void UserActivity()
        {
            _pingController.UserActivity();
        }

        //Main thread
        public void Connect()
        {
            // The outer main-thread task claims _isConnecting so only one attempt starts. The
            // inner task checks IsConnected again because a connection may have been made in
            // between.
            _threadController.AddTask(() =>
            {
                if (_isConnecting || IsConnected)
                    return;

                _isConnecting = true;

                _threadController.AddTask(() =>
                {
                    if (IsConnected)
                        return;

					// The server address and the port both come from the entry for the last played
					// game type.
					string serverAdress = Planet.Enums.Constants.ServersDictionary[_options.LastGameType].First;


					int port = Planet.Enums.Constants.ServersDictionary[_options.LastGameType].Second;

                    // Marking the chosen transport as tried makes the next attempt fall through to
                    // the other one, unless this one later receives an event.
                    _currentConnectionType = GetConnectionMethod();
                    _connectionMethodsList[_currentConnectionType] = false;

                    Connect(serverAdress, port, _currentConnectionType);
                }, Priority.Normal, TaskType.Connection);
            }, Priority.MainThread, TaskType.Connection);
        }


        //Other thread
        public void Disconnect()
        {
            // Skipped while an attempt is in progress; the real work is queued to the main thread
            // as ForceDisconnect.
            if (!IsConnected || _isConnecting)
                return;

            _threadController.AddTaskToMainThread(ForceDisconnect, false, TaskType.Connection);
        }

        //Only main thread
        public void ForceDisconnect()
        {
            if (!IsConnected || _isConnecting)
                return;

            // While _isDisconnecting is set, GracefulDisconnect does nothing; the queued task
            // below resets it.
            _isDisconnecting = true;
            _pingController.Stop();
            // Drops any pending Disconnect-type tasks so they do not run after this teardown.
            _threadController.Clear(TaskType.Disconnect);

            _threadController.AddTask(() =>
            {
                if (_networkService != null)
                    _networkService.Disconnect();

                _processActionService.SetGameState(GameState.Init);

                _isDisconnecting = false;
            }, Priority.Normal, TaskType.Connection);
        }

        public void GracefulDisconnect()
        {
            // The guard is checked again inside the task, since a disconnect or loss can happen
            // before the main thread runs it.
            if (!IsConnected || _isDisconnecting)
                return;

            _threadController.AddTaskToMainThread(() =>
            {
                if (!IsConnected || _isDisconnecting)
                    return;

                _pingController.Stop();

                _isDisconnecting = true;
                // The socket is not closed here. FinishSending lets queued data go out, and
                // NetworkServiceOnSendingFinished then calls Disconnect while _isDisconnecting is
                // still set.
                _networkService.FinishSending();
            }, false, TaskType.Connection);
        }

        //Main or UDT thread
        public void Stop(bool connectingToTheOtherServer = false)
        {
            // The flag is later passed to ConnectionSuccessful, so listeners can tell whether this
            // was a switch to another server.
            _connectingToTheOtherServer = connectingToTheOtherServer;

            // Resetting the idle clock here keeps IsClientIdle from blocking a reconnect that
            // follows.
            _lastHumanActionAt = DateTime.Now.Ticks;

            // Only the session handlers are detached; _networkService itself is kept.
            if (_networkService == null)
                return;

            _networkService.ConnectionLost -= NetworkServiceOnConnectionLost;
            _networkService.EventReceived -= NetworkServiceOnEventReceived;

            _networkService.SendingFinished -= NetworkServiceOnSendingFinished;
            _networkService.ActionSent -= NetworkServiceOnActionSent;
        }

        public void ProcessSpinnerInterrupt(bool process)
        {
            // Removing before adding leaves at most one subscription from this class, whatever the
            // earlier state.
            _spinnerController.Interrupted -= SpinnerControllerOnInterrupted;

            if (process)
                _spinnerController.Interrupted += SpinnerControllerOnInterrupted;
        }

        private void SpinnerControllerOnInterrupted(WaitingType waitingType)
        {
            // Detached so one interrupt is handled once; PerformReconnect and
            // ProcessConnectionLost attach it again.
            _spinnerController.Interrupted -= SpinnerControllerOnInterrupted;
            _spinnerController.Show(WaitingType.Connecting, 3L);

            _connectLaterTimer.Stop();

            // This makes CanReconnect false and stops automatic retries until PerformReconnect
            // clears it.
            _isInterrupted = true;
            Disconnect();

            // Only a teleport or respawn wait reconnects straight away; any other wait goes to the
            // dialog, where the user chooses.
            var shouldReconnect = waitingType == WaitingType.Teleporting  || waitingType == WaitingType.Respawning;

            OnConnectingInterrupted(shouldReconnect);

            if (shouldReconnect)
            {
                PerformReconnect();
            }
            else
            {
                ShowConnectionLostDialog();
            }
        }

        private void LostConnectionDialogOnClosed(WindowButtonType buttonType)
        {
            // Detached first so the handler runs once per shown dialog; ShowConnectionLostDialog
            // attaches it again each time.
            _windowsService.DialogWindowController.Closed -= LostConnectionDialogOnClosed;

            switch (buttonType)
            {
                case WindowButtonType.Positive:
                    PerformReconnect();
                    break;

                case WindowButtonType.Negative:
                    if (PerformQuit != null)
                        PerformQuit();
                    break;

                // Neutral closes the dialog and leaves the client disconnected, with nothing
                // retried.
                case WindowButtonType.Neutral:
                    break;

                default:
                    throw new ArgumentOutOfRangeException("buttonType");
            }
        }

        private void NetworkServiceOnActionSent(ProtoAction protoAction)
        {
            // Only human actions move the idle clock, so other traffic does not count as activity.
            if (protoAction.IsHumanAction)
                _lastHumanActionAt = DateTime.Now.Ticks;

            if (ActionSent != null)
                ActionSent(protoAction);
        }

        private void NetworkServiceOnConnectionError(INetworkService networkService)
        {
            // Stop detaches the session handlers of _networkService. That field is set only on
            // success, so it can hold an earlier service than the failing one passed in; the
            // failing one is detached from the connect-phase events next.
            Stop();

            networkService.ConnectionSuccessful -= NetworkServiceOnConnectionSuccessful;
            networkService.ConnectionError -= NetworkServiceOnConnectionError;

            try
            {
                networkService.CloseSocket();
            }
            catch (Exception e)
            {
                Planet.Tools.Logger.LogException(Planet.Tools.Logger.LogComponents.Network, e);
            }
            finally
            {
                // finally makes the retry path run even when closing the socket throws.
                OnConnectionError();
            }
        }

        private void NetworkServiceOnConnectionLost()
        {
            ProcessConnectionLost();
        }

        private void NetworkServiceOnConnectionSuccessful(INetworkService networkService)
        {
            // Clearing both flags lets later losses retry and lets new Connect calls through.
            _isInterrupted = false;
            _isConnecting = false;

            _processActionService.SetGameState(GameState.Connect);

            Planet.Tools.Logger.Log(Planet.Tools.Logger.LogComponents.Network, string.Format("Connection successful to {0} using {1}", _options.AkkaServerAddress, networkService));
            Planet.Tools.Logger.LogToReport(Planet.Tools.Logger.LogComponents.Network, string.Format("Connection successful to {0} using {1}", _options.AkkaServerAddress, networkService));


            // The service becomes current only now, and its connect-phase handlers are swapped for
            // session handlers.
            _networkService = networkService;

            networkService.ConnectionSuccessful -= NetworkServiceOnConnectionSuccessful;
            networkService.ConnectionError -= NetworkServiceOnConnectionError;

            networkService.ActionSent += NetworkServiceOnActionSent;
            networkService.SendingFinished += NetworkServiceOnSendingFinished;

            networkService.ConnectionLost += NetworkServiceOnConnectionLost;

            networkService.EventReceived += NetworkServiceOnEventReceived;

            _processActionService.InitializeNetworkService(_networkService);
            _pingController.InitializeNetworkService(_networkService);

            // Starts the handshake. Its outcome arrives through SetupProtocolSucceeded or
            // SetupProtocolFailed, and ConnectionSuccessful is raised only then.
            _processActionService.SetupProtocolAction(0x17);


            // A transport that threw DllNotFoundException earlier is reported once a later
            // attempt, possibly over another transport, has connected.
            if (_dllNotFound)
            {
                Flurry.LogEvent("UDT_DllNotFoundException");
                _dllNotFound = false;
            }

        }

        private void NetworkServiceOnEventReceived(ProtoEvent protoEvent)
        {
            // Only the first event after connecting counts, and it marks the transport that
            // delivered it as usable for the next pick.
            _networkService.EventReceived -= NetworkServiceOnEventReceived;

            _connectionMethodsList[_currentConnectionType] = true;
        }

        private void NetworkServiceOnSendingFinished()
        {
            _threadController.AddTaskToMainThread(() =>
            {
                if (_isDisconnecting)
                {
                    Disconnect();
                }
            }, false, TaskType.Connection);
        }

        private void ProcessEventServiceOnSetupProtocolFailed(ActionError actionError, string marketUrl)
        {
            switch (actionError)
            {
                case ActionError.UPDATE_REQUIRED:
                    // Assigning null drops every NetworkErrorHappened subscriber, so later losses
                    // no longer raise that event to them.
                    NetworkErrorHappened = null;
                    OnUpdateNeeded(ClientUpdateUrgency.CriticalUpdateAvailable, marketUrl);
                    break;
                default:
                    // Other errors go through the same retry path as a dropped connection, and are
                    // then logged and reported.
                    ProcessConnectionLost();
                    Planet.Tools.Logger.LogError(Planet.Tools.Logger.LogComponents.Network, "ActionError: " + actionError);
                    global::Tools.ProblemReportSender.SendReportAProblem(string.Format("SetupProtocolFailed: {0}", actionError));
                    break;
            }
        }

        private void ProcessEventServiceOnSetupProtocolSucceeded(pProtocolSettings protocolSettings)
        {
            Flurry.LogEventWithParameters("connection", new System.Collections.Generic.Dictionary<string, string> { { "type", _networkService.ToString() } });
            // Init supplies the MaxIdleTimeInTicks that IsClientIdle reads; pings start only after
            // the handshake has succeeded.
            _setupProtocolSettings.Init(protocolSettings);

            _pingController.Start();

            // An optional update replaces ConnectionSuccessful: listeners get UpdateNeeded and the
            // success event is not raised.
            if (protocolSettings.is_update_needed)
            {
                OnUpdateNeeded(ClientUpdateUrgency.UpdateAvailable, protocolSettings.market_url);
            }
            else
            {
                if (ConnectionSuccessful != null)
                    ConnectionSuccessful(_connectingToTheOtherServer);
            }

            _connectingToTheOtherServer = false;

			// The retry count resets only after a full handshake, so a socket that connects but
			// fails setup still counts toward the limit.
			_reconnectsCount = 0;
        }

        private void Connect(string serverAddress, int port, ConnectionType connectionMethod)
        {
            // A new service is created for every attempt; it is stored only if it reports success.
            var networkService = _networkServiceFactory.CreateNetworkService(connectionMethod);

            networkService.ConnectionSuccessful += NetworkServiceOnConnectionSuccessful;
            networkService.ConnectionError += NetworkServiceOnConnectionError;

            try
            {
                networkService.Connect(serverAddress, port);
            }
            catch (Exception exception)
            {
                Planet.Tools.Logger.LogError(string.Format("Connection over {0} exception: {1}", networkService, exception));

                // The check is on the exception text, so a wrapped DllNotFoundException also sets
                // the flag.
                if (exception.ToString().Contains("DllNotFoundException"))
                    _dllNotFound = true;

                // A throwing Connect follows the same error handling as an asynchronous
                // ConnectionError, queued on the main thread.
                _threadController.AddTaskToMainThread(() => NetworkServiceOnConnectionError(networkService), false, TaskType.Connection);
            }
        }

        private ConnectionType GetConnectionMethod()
        {
            // Returns the first transport whose flag is still set, by index. With two entries,
            // both start true and entry 0 is picked and cleared. If it fails, entry 1 is picked.
            // If that fails too, both are false, so all flags reset to true and entry 0 is
            // returned, and the caller clears it again.
            for (int i = 0; i < _connectionMethodsList.Count; i++)
            {
                if (_connectionMethodsList.Values[i])
                    return _connectionMethodsList.Keys[i];
            }

            for (int i = 0; i < _connectionMethodsList.Count; i++)
            {
                _connectionMethodsList.Values[i] = true;
            }
            return _connectionMethodsList.Keys[0];
        }

        private void PerformReconnect()
        {
            // A reconnect the user chose starts a fresh cycle with a zero count and no interrupt,
            // so automatic retries are allowed again.
            _reconnectsCount = 0;
            _isInterrupted = false;
            _spinnerController.Show(WaitingType.Connecting, 3L);
            // Disconnect does nothing unless the client is connected and no attempt is running;
            // Connect likewise returns if an attempt is running or the link is up.
            Disconnect();
            Connect();

            // The screen is kept awake while reconnecting; ShowConnectionLostDialog restores the
            // system setting.
            Screen.sleepTimeout = SleepTimeout.NeverSleep;

            _spinnerController.Interrupted -= SpinnerControllerOnInterrupted;
            _spinnerController.Interrupted += SpinnerControllerOnInterrupted;
        }

        private void ProcessConnectionLost()
        {
            // Runs on the main thread. Reconnecting fires when a live connection drops or when a
            // previous cycle ended in the dialog, not on every retry within one cycle.
            _threadController.AddTaskToMainThread(() =>
            {
                if (IsConnected)
                    OnNetworkErrorHappened();

                if (IsConnected || _reconnectionCycleFinished)
                    OnReconnecting();

                Disconnect();

                // Decided in a later task, after Disconnect. Trace from count 0: the first loss
                // makes it 1 and connects at once. Each failure comes back here and raises it, and
                // attempts 2 to 6 wait 1500 ms each on the timer. After attempt 6, CanReconnect is
                // false, so the dialog is shown and the count goes back to 0.
                _threadController.AddTask(() =>
                {
                    if (CanReconnect)
                    {
                        if (_isConnecting == false && !IsConnected)
                        {
                            _reconnectionCycleFinished = false;
                            _reconnectsCount++;

                            if (_reconnectsCount == 1)
                                Connect();
                            else
                                _connectLaterTimer.Start();
                        }

                    }
                    else if (!IsConnected)
                    {
                        _reconnectionCycleFinished = true;
                        _reconnectsCount = 0;
                        ShowConnectionLostDialog();
                    }
                }, Priority.Normal, TaskType.Connection);

                // Every handler on the current service, session and connect-phase alike, is
                // detached so the dropped service raises nothing more here.
                if (_networkService == null)
                    return;

                _networkService.ConnectionLost -= NetworkServiceOnConnectionLost;
                _networkService.EventReceived -= NetworkServiceOnEventReceived;

                _networkService.SendingFinished -= NetworkServiceOnSendingFinished;
                _networkService.ActionSent -= NetworkServiceOnActionSent;

                _networkService.ConnectionSuccessful -= NetworkServiceOnConnectionSuccessful;
                _networkService.ConnectionError -= NetworkServiceOnConnectionError;

                // Attached again so the user can interrupt the retries from the spinner.
                _spinnerController.Interrupted -= SpinnerControllerOnInterrupted;
                _spinnerController.Interrupted += SpinnerControllerOnInterrupted;
            }, true, TaskType.Connection);
        }

        private void ShowConnectionLostDialog()
        {
            // The spinner closes before the dialog shows, and the Closed handler is attached for
            // each showing because it detaches itself.
            _threadController.AddTaskToMainThread(() =>
            {
                _spinnerController.Close();

                _windowsService.DialogWindowController.ShowLostConnectionDialog();
                _windowsService.DialogWindowController.Closed += LostConnectionDialogOnClosed;

                Screen.sleepTimeout = SleepTimeout.SystemSetting;

                OnShowConnectionLostDialog();
            }, false, TaskType.Connection);
        }

        private void OnShowConnectionLostDialog()
        {
            if (ConnectionLostDialogShown != null)
                ConnectionLostDialogShown();
        }

        private void OnConnectingInterrupted(bool shouldReconnect)
        {
            if (ConnectingInterrupted != null)
                ConnectingInterrupted(shouldReconnect);
        }

        private void OnConnectionError()
        {
            _threadController.AddTaskToMainThread(() =>
            {
                // Clearing _isConnecting first keeps the failed attempt from blocking the retry
                // check and the next Connect.
                _isConnecting = false;
                ProcessConnectionLost();
            }, false, TaskType.Connection);
        }

        private void OnNetworkErrorHappened()
        {
            if (NetworkErrorHappened != null)
                NetworkErrorHappened();
        }

        private void OnReconnecting()
        {
            if (Reconnecting != null)
                Reconnecting();
        }

        private void OnUpdateNeeded(ClientUpdateUrgency clientUpdateUrgency, string marketUrl)
        {
            if (UpdateNeeded != null)
                UpdateNeeded(clientUpdateUrgency, marketUrl);
            // An update prompt also ends any pending server switch.
            _connectingToTheOtherServer = false;
        }
    }
}
