/*
 * Runs one game session on a map from joining to quitting, as a base class that subclasses finish
 * by supplying entity tap checks, restriction messages and a mode string. The constructor stores
 * its services and hooks the events needed before a map is entered. JoinMap or RejoinMap starts
 * loading, and the join-success handler or RejoinMap then builds the map, inventory and
 * environment and calls Subscribe to attach the in-game input, network and map handlers. When the
 * initial chunk build completes the HUD is shown; when the HUD reports Ready the progress bar
 * closes and the player is enabled. Every exit path (leave, errors, logout, cancelled loading)
 * ends in QuitGame, and Release detaches the handlers and hands five sub-controllers back to its
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using global::Tools;
using IFacebook;
using Ninject;
using Planet.Ads;
using Planet.Controller.Account;
using Planet.Controller.Environment;
using Planet.Controller.Entity;
using Planet.Controller.Input;
using Planet.Controller.Map;
using Planet.Controller.Network;
using Planet.Controller.ProgressBar;
using Planet.Controller.Shared.Spinner;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Enums.View;
using Planet.Model.Atlas;
using Planet.Model.Options;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Service.Audio;
using Planet.Service.EntityPool;
using Planet.Service.Facebook;
using Planet.Service.MediaShare;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Service.ParticleGenerator;
using Planet.Service.Map;
using Planet.Service.UserInput;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.Entity;
using Planet.View.Game.HUD.MediaShare;
using Planet.View.Shared.ToolButton;
using protocol;
using Uniject;
using Uniject.Interface;
using UnityEngine;
using Logger = Planet.Tools.Logger;
using Planet.Controller.Game.Survival;
using Planet.Service.ModalWindowsService;
using Planet.Controller.Game.HUD;

namespace Planet.Controller.Game
{
    /// <summary>
    /// Subclasses must implement ShowSpawnZoneRestrictionMessage and CheckOnEntityClicked, and may
    /// override Type, Subscribe, the empty dialog hooks and several virtual event handlers.
    /// Handlers from network and map services may arrive off the main thread, so work that touches
    /// views or the player is queued through ThreadController.AddTaskToMainThread.
    /// </summary>
    public abstract class GameProcessController : IReleasable, IGameProcessController
    {
        /// <summary>
        /// A System.Timers.Timer shared by RejoinMap and the join-success handler to delay the
        /// "loading" fullscreen ad by one second. Its Elapsed event runs on a thread-pool thread,
        /// which is why the handlers stop the timer and queue the ad on the main thread instead of
        /// showing it directly.
        /// </summary>
        private readonly Timer _timer = new Timer();

        protected readonly IEnvironmentController EnvironmentController;
        protected readonly IItemStackFactory ItemStackFactory;
        protected readonly IMap Map;
        protected readonly IOptionsService OptionsService;
        protected readonly IPlayerController PlayerController;
        protected readonly IProcessEventService ProcessEventService;
        protected readonly ISetupProtocolSettings ProtocolSettings;
        protected readonly ISpinnerController SpinnerController;
        protected readonly IThreadController ThreadController;
        protected readonly IUserInputService UserInputService;
        protected readonly IWindowsService WindowsService;
        protected readonly IAccount Account;
        private readonly IAccountController _accountController;
        private readonly IAtlasResources _atlasResources;
        private readonly IAudioListenerService _audioListenerService;
        protected readonly IConnectionService ConnectionService;
        private readonly IEntityPoolService _entityPoolService;
        private readonly IFacebookService _facebookService;
        private readonly IMainMenuController _mainMenuController;
        private readonly IMediaShareService _mediaShareService;
        private readonly IModalViewStack _modalViewStack;
        private readonly IParticleGeneratorService _particleGeneratorService;
        private readonly IProgressBarController _progressBarController;
        private readonly IViewStack _viewStack;
        /// <summary>
        /// These six fields are not readonly. Release sets five of them to null after putting them
        /// in the list it returns; ProcessActionService is the one it leaves set.
        /// </summary>
        protected IBlockInteractionController BlockInteractionController;
        protected IMapController MapController;
        protected IProcessActionService ProcessActionService;
        private IBlocksProcessService _blocksProcessService;
        private IHUDController _hudController;
        private ITeleportService _teleportService;
        private readonly IFlowingService _flowingService;
        private readonly IFactory<IDirectionArrowController> _directionArrowControllerFactory;
        /// <summary>
        /// True after BlockInteractionController reports DigStarted. StopDig sends HoldFinish only
        /// while this is true and then clears it, so a single started dig gets at most one
        /// HoldFinish. A network error clears it without sending anything.
        /// </summary>
        private bool _processingDigStop;
        /// <summary>
        /// Set by LeaveGame and by a network error while input was enabled. It is cleared only in
        /// the restore-session chunk-load handler, which re-enables input, the player and the
        /// escape handler. AccountControllerOnRestoreSessionFailed also reads it to put the escape
        /// handler back.
        /// </summary>
        private bool _shouldRestoreUserInputService;
        /// <summary>
        /// Holds the last value from the HUD StateChanged event. After a session restore it decides
        /// whether the HUD has to be shown again.
        /// </summary>
        private bool _hudControllerShown;
        /// <summary>
        /// Set at the end of Release. After that QuitGame returns at once, so a late quit path
        /// cannot touch the services Release handed away.
        /// </summary>
        private bool _released;
        protected string CurrentTtlValue;
        /// <summary>
        /// Created on demand by the DirectionArrowController property. QuitGame and
        /// DirectionArrowIsShown read this field directly, so they never cause an arrow controller
        /// to be created.
        /// </summary>
        private IDirectionArrowController _directionArrowController;

        /// <summary>
        /// Wiring happens in this order: the HUD gets the player's chunk position, the audio
        /// listener is registered but left on the menu, and events needed before and during joining
        /// are hooked. After that the texture pack and skin from the options are applied and the
        /// touch and keyboard controllers are registered. In-map gameplay handlers are not attached
        /// here; they wait for Subscribe.
        /// </summary>
        protected GameProcessController(IProcessEventService processEventService,
                                        IProcessActionService processActionService,
                                        IEntityPoolService entityPoolService,
                                        IEnvironmentController environmentController,
                                        IMapController mapController,
                                        IProgressBarController progressBarController,
                                        IUserInputService userInputService,
                                        ISetupProtocolSettings protocolSettings,
                                        IBlockInteractionController blockInteractionController,
                                        ITeleportService teleportService,
                                        IConnectionService connectionService,
                                        IPlayerController playerController,
                                        IHUDController hudController,
                                        IWindowsService windowsService,
                                        IOptionsService optionsService,
                                        IBlocksProcessService blocksProcessService,
                                        IMap map,
                                        IMainMenuController mainMenuController,
                                        IAccount account,
                                        IAudioListenerService audioListenerService,
                                        IModalViewStack modalViewStack,
                                        IViewStack viewStack,
                                        ISpinnerController spinnerController,
                                        IThreadController threadController,
                                        IMediaShareService mediaShareService,
                                        IFacebookService facebookService,
                                        IItemStackFactory itemStackFactory,
                                        IParticleGeneratorService particleGeneratorService,
                                        IAtlasResources atlasResources,
                                        IAccountController accountController,
                                        IFlowingService flowingService,
                                        IFactory<IDirectionArrowController> directionArrowControllerFactory)
        {
            _flowingService = flowingService;
            _directionArrowControllerFactory = directionArrowControllerFactory;
            _entityPoolService = entityPoolService;
            MapController = mapController;

            _hudController = hudController;
            // Seeds the HUD with the player's current chunk before any position update arrives.
            _hudController.CurrentChunkPosition = playerController.ChunkPosition;

            WindowsService = windowsService;
            _mainMenuController = mainMenuController;
            _progressBarController = progressBarController;
            ProcessActionService = processActionService;
            ProcessEventService = processEventService;
            EnvironmentController = environmentController;

            _teleportService = teleportService;
            OptionsService = optionsService;
            _blocksProcessService = blocksProcessService;
            BlockInteractionController = blockInteractionController;
            Map = map;
            Account = account;
            PlayerController = playerController;
            PlayerController.HotbarChanged += OnHotbarChanged;

            _audioListenerService = audioListenerService;
            // Registers the player's listener as the game listener but keeps the menu listener
            // active. MapControllerOnInitialBuildChunksCompleted switches to the game listener,
            // and QuitGame switches back.
            _audioListenerService.SetGameAudioListener(PlayerController.AudioListener);
            _audioListenerService.SwitchToMenuListener();

            UserInputService = userInputService;
            ConnectionService = connectionService;
            ProtocolSettings = protocolSettings;

            // Handlers hooked in the constructor are live for the whole life of the controller,
            // including before any map is joined. Release removes these subscriptions together
            // with the ones from Subscribe.
            ProcessActionService.RequiredGameStateProblem += ProcessActionServiceOnRequiredGameStateProblem;

            MapController.MaxChunksCountExceeded += MapControllerOnMaxChunksCountExceeded;

            ProcessEventService.JoinMapSucceeded += ProcessEventServiceOnJoinMapSucceeded;
            ProcessEventService.JoinMapFailed += ProcessEventServiceOnJoinMapFailed;
            ProcessEventService.UpdateTickEventReceived += ProcessEventServiceOnUpdateTickEventReceived;
            ProcessEventService.PutBlockFailedEvent += ProcessEventServiceOnPutBlockFailedEvent;
            ProcessEventService.RestoreSessionSucceeded += OnRestoreSessionSucceeded;
            ProcessEventService.RestoreSessionFailed += OnRestoreSessionFailed;
            ProcessEventService.BonusGrantedEvent += ProcessEventServiceOnBonusGrantedEvent;

            ConnectionService.NetworkErrorHappened += ConnectionServiceOnNetworkErrorHappened;
            MapController.ProgressBarValueChanged += MapControllerOnProgressBarValueChanged;

            _hudController.QuitMenuItemPressed += HUDControllerOnQuitMenuItemPressed;
            _hudController.TeleportToChunk += HUDControllerOnTeleportToChunk;
            _hudController.TeleportToSpawn += HUDControllerOnTeleportToSpawn;
            _hudController.TeleportToPlayer += HUDControllerOnTeleportToPlayer;
            _hudController.ChatMessageSent += HUDControllerOnChatMessageSent;
            _hudController.MediaShareActionPerformed += HUDControllerOnMediaShareActionPerformed;
            _hudController.MainViewsStateChanged += HudControllerOnMainViewsStateChanged;
            _hudController.UserInputStateChanged += HudControllerOnUserInputStateChanged;
            // HUDControllerOnReady detaches itself on its first call, so the Ready work runs once
            // per controller.
            _hudController.Ready += HUDControllerOnReady;
            _hudController.StateChanged += HUDControllerOnStateChanged;
            _hudController.ToolButtonClicked += HudControllerOnToolButtonClicked;

            _modalViewStack = modalViewStack;
            _viewStack = viewStack;
            SpinnerController = spinnerController;
            ThreadController = threadController;

            ItemStackFactory = itemStackFactory;

            _mediaShareService = mediaShareService;
            _facebookService = facebookService;
            _particleGeneratorService = particleGeneratorService;
            _atlasResources = atlasResources;
            _accountController = accountController;

            _mediaShareService.PrepareForScreenshotTaken += MediaShareServiceOnPrepareForScreenshotTaken;
            _mediaShareService.ScreenshotTaken += MediaShareServiceOnScreenshotTaken;

            // The same two calls run again in HUDControllerOnOptionsWindowClosed, so a changed
            // texture pack or skin is picked up without rejoining.
            _atlasResources.SetTexturePack(OptionsService.Options.TexturePack);
            _flowingService.SetSkin();

            // Release unregisters both input controllers, so each one is registered once for this
            // controller's lifetime.
            UserInputService.RegisterTouchInputController();
            UserInputService.RegisterKeyboardController();
        }

        protected IDirectionArrowController DirectionArrowController
        {
            // The first read calls the factory and caches the result. Every later read returns
            // that same instance until the controller goes away.
            get { return _directionArrowController ?? (_directionArrowController = _directionArrowControllerFactory.Create()); }
        }

        private void MapControllerOnMaxChunksCountExceeded()
        {
            // Only forces the disconnect here. What follows is driven by the connection service's
            // own events, such as NetworkErrorHappened or ConnectingInterrupted.
            ConnectionService.ForceDisconnect();
        }

        private void OnHotbarChanged(int[] hotBar)
        {
            // Passes each hotbar change on to the server action as the full array of slot values.
            ProcessActionService.UpdateHotbarAction(hotBar);
        }

        /// <summary>
        /// Base value "creative". Both join paths compare it to "creative" and then drop the server
        /// inventory and initialise from the hotbar alone. It is also passed to
        /// PlayerController.CreateInventory.
        /// </summary>
        protected virtual string Type => "creative";

        /// <summary>
        /// Runs for both a fresh login and an existing one, because the dialog-close handler
        /// attaches it to FacebookLoginSucceeded and FacebookAlreadyLogin. It first detaches all
        /// three login handlers, so one login resolves only the one pending action. It then resumes
        /// the action saved before the login dialog: a screenshot is queued as a main-thread task
        /// and recording starts directly. Any other saved value does nothing.
        /// </summary>
        private void FacebookServiceOnFacebookLoginSucceeded()
        {
            _facebookService.FacebookLoginSucceeded -= FacebookServiceOnFacebookLoginSucceeded;
            _facebookService.FacebookLoginFailed -= FacebookServiceOnFacebookLoginFailed;
            _facebookService.FacebookAlreadyLogin -= FacebookServiceOnFacebookLoginSucceeded;

            switch (_mediaShareService.InitiatedMediaShareAction)
            {
            case MediaShareAction.TakeScreenshot:
                ThreadController.AddTask(_mediaShareService.TakeScreenshot, Priority.MainThread, TaskType.Default, true);
                break;

            case MediaShareAction.StartRecording:
                _mediaShareService.StartRecordingVideo();
                break;
            }
        }

        /// <summary>
        /// Keeps the screen awake and shows the progress bar. Its Closed event is hooked so that
        /// closing the bar during loading leaves the map through ProgressBarControllerOnClosed. The
        /// join request goes through MapController, and the server's answer comes back as
        /// JoinMapSucceeded or JoinMapFailed. Account.MapJoined is set right away, before that
        /// answer.
        /// </summary>
        public void JoinMap(Vector2i? position = null, bool restoreLastPosition = true)
        {
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            _progressBarController.Show();
            _progressBarController.Closed += ProgressBarControllerOnClosed;
            MapController.JoinMap(OptionsService.Options.ChunkletLookRadius, position, restoreLastPosition);
            Account.MapJoined = true;
        }

        /// <summary>
        /// Resumes a map from player info, subscribed chunk positions and a tick that are already
        /// known, doing at once what the join-success handler does after the server replies. The
        /// differences: Subscribe runs before MapController.Initialize, Initialize gets
        /// ChunkletLookRadius and the chunk list, and there is no analytics logging.
        /// </summary>
        public void RejoinMap(pPlayerInfo playerInfo, List<pChunkPosition> pChunkPositions, long tick)
        {
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            _progressBarController.Show();
            _progressBarController.Closed += ProgressBarControllerOnClosed;
            MapController.SetLookRadius(OptionsService.Options.ChunkletLookRadius);
            _entityPoolService.Initialize();

            // The ad is shown only if one is already cached for "loading". The 1000 ms interval
            // delays it by one second after loading starts.
            if (AdsManager.IsFullscreenAdCachedForLocation("loading"))
            {
                _timer.Interval = 1000;
                _timer.Elapsed += (sender, args) =>
                {
                    _timer.Stop();
                    ThreadController.AddTaskToMainThread(
                        () =>
                        {
                            AdsManager.ShowFullscreenAd("loading");
                        },
                        false,
                        TaskType.Default);
                };

                _timer.Start();
            }

            Subscribe();
            MapController.Initialize(PlayerController, playerInfo.position, OptionsService.Options.ChunkletLookRadius, pChunkPositions);
            // In "creative" mode null is passed, so InitInventory builds the inventory from the
            // hotbar alone and ignores any server item stacks.
            CreatePlayerInventory(Type == "creative" ? null : playerInfo.inventory, playerInfo.hotbar);
            EnvironmentController.Init(tick);
            EnvironmentController.Enable(PlayerController.Head);
            UserInputService.InitializeRotationAngle(PlayerController.HeadRotation);
            // MapControllerOnAllRequestedChunksLoaded updates entity lighting once every requested
            // chunk has loaded, then detaches itself.
            MapController.AllRequestedChunksLoaded += MapControllerOnAllRequestedChunksLoaded;
            PlayerController.SetMinTimeBetweenMoveActionInMilliseconds(ProtocolSettings.MinTimeBetweenMoveAction);
            PlayerController.UpdateFarClipDistance();
            Account.MapJoined = true;
        }

        /// <summary>
        /// Undoes the subscriptions made by the constructor, Subscribe and
        /// MapControllerOnInitialBuildChunksCompleted. It also disables the flowing service,
        /// unregisters the input controllers and turns sneak mode off. The HUD, map, block-process,
        /// block-interaction and teleport controllers go into the returned list, which the caller
        /// owns and must release. This method does not release them itself. Those fields are then
        /// set to null and _released is set, so QuitGame does nothing afterwards.
        /// </summary>
        public virtual IList<IReleasable> Release()
        {
            UserInputService.EscapePressed -= _hudController.UserInputServiceOnEscapePressed;
            _teleportService.TeleportSucceeded -= TeleportServiceOnTeleportSucceeded;
            _teleportService.TeleportFailed -= TeleportServiceOnTeleportFailed;
            MapController.AllRequestedChunksLoaded -= MapControllerOnAllRequestedChunksLoaded;
            MapController.AllRequestedChunksLoaded -= MapControllerOnAllRequestedChunksLoadedAfterRestoreSession;
            ProcessEventService.ModifiedBlock -= ProcessEventServiceOnModifiedBlock;
            ProcessEventService.SubscribeChunksFailed -= OnSubscribeChunksFailed;
            ProcessEventService.PlayerMoveFailedReceived -= ProcessEventServiceOnPlayerMoveFailedReceived;
            ProcessEventService.PositionChangedEventReceived -= ProcessEventServiceOnPositionChangedEventReceived;
            ProcessEventService.RestoreSessionSucceeded -= ProcessEventServiceOnRestoreSessionSucceeded;
            ProcessEventService.MapRejoined -= ProcessEventServiceOnMapRejoined;
            ProcessEventService.BonusGrantedEvent -= ProcessEventServiceOnBonusGrantedEvent;
            ProcessEventService.LeaveMapFailed -= ProcessEventServiceOnLeaveMapFailed;
            ProcessEventService.NotificationMessage -= ProcessEventServiceOnNotificationMessage;
            PlayerController.TransformChanged -= PlayerControllerOnTransformChanged;
            PlayerController.HotbarChanged -= OnHotbarChanged;
            MapController.InitialBuildChunksCompleted -= MapControllerOnInitialBuildChunksCompleted;
            // Removing a handler that was never added is a no-op for C# events. Detaching handlers
            // whose Subscribe or initial-build step never ran is therefore harmless.
            BlockInteractionController.DigFinished -= UserInputService.FinishDig;
            BlockInteractionController.DigFinished -= BlockInteractionControllerOnDigFinished;
            UserInputService.Move -= PlayerController.Move;
            UserInputService.SneakModeSet -= PlayerController.SneakModeSet;
            UserInputService.Look -= PlayerController.Look;
            UserInputService.FlyUp -= PlayerController.FlyUp;
            UserInputService.FlyModeSet -= UserInputServiceOnFlyModeSet;
            UserInputService.FlyDown -= PlayerController.FlyDown;
            UserInputService.DigStart -= BlockInteractionController.DigStart;
            BlockInteractionController.DigStarted -= BlockInteractionControllerOnDigStarted;
            UserInputService.Dig -= UserInputServiceOnDig;
            UserInputService.DigStop -= BlockInteractionController.DigStop;
            UserInputService.DigStop -= UserInputServiceOnDigStop;
            UserInputService.Select -= UserInputServiceOnSelect;
            BlockInteractionController.Selected -= BlockInteractionControllerOnSelected;
            UserInputService.Build -= UserInputServiceOnBuild;
            _hudController.OptionsWindowClosed -= HUDControllerOnOptionsWindowClosed;
            _mainMenuController.ShownViewForcibly -= MainMenuControllerOnShownViewForcibly;
            MapController.ChunkletBuiltFinished -= MapControllerOnChunkletBuiltFinished;
            MapController.ChunkletNearPlayerStateChanged -= MapControllerOnChunkletNearPlayerStateChanged;
            EnvironmentController.LightLevelChanged -= EnvironmentControllerOnLightLevelChanged;
            ConnectionService.ConnectingInterrupted -= ConnectionServiceOnConnectingInterrupted;
            ConnectionService.ConnectionLostDialogShown -= ConnectionServiceOnConnectionLostDialogShown;
            ProcessActionService.RequiredGameStateProblem -= ProcessActionServiceOnRequiredGameStateProblem;
            OptionsService.ChangeSkinSucceeded -= OptionsServiceOnChangeSkinSucceeded;
            _flowingService.Disable();
            _accountController.RemoteLogout -= AccountControllerOnRemoteLogout;
            _accountController.LoginFailed -= AccountControllerOnLoginFailed;
            _accountController.RestoreSessionFailed -= AccountControllerOnRestoreSessionFailed;

            UserInputService.UnregisterTouchInputController();
            UserInputService.UnregisterKeyboardController();
            ProcessEventService.JoinMapSucceeded -= ProcessEventServiceOnJoinMapSucceeded;
            ProcessEventService.JoinMapFailed -= ProcessEventServiceOnJoinMapFailed;
            ProcessEventService.UpdateTickEventReceived -= ProcessEventServiceOnUpdateTickEventReceived;
            ProcessEventService.ChatMessageReceived -= ProcessEventServiceOnChatMessageReceived;
            ProcessEventService.ChatFailedEventReceived -= ProcessEventServiceOnChatFailedEventReceived;
            ProcessEventService.PutBlockFailedEvent -= ProcessEventServiceOnPutBlockFailedEvent;
            ConnectionService.NetworkErrorHappened -= ConnectionServiceOnNetworkErrorHappened;
            _mediaShareService.PrepareForScreenshotTaken -= MediaShareServiceOnPrepareForScreenshotTaken;
            _mediaShareService.ScreenshotTaken -= MediaShareServiceOnScreenshotTaken;
            // Called directly so the player does not stay in sneak mode once input events are
            // detached.
            PlayerController.SneakModeSet(false);
            MapController.ProgressBarValueChanged -= MapControllerOnProgressBarValueChanged;
            // The order of the list is the only ordering information handed to the caller: HUD
            // first, teleport service last.
            var disposeQueue = new List<IReleasable>()
                               {
                                   _hudController,
                                   MapController,
                                   _blocksProcessService,
                                   BlockInteractionController,
                                   _teleportService
                               };

            _hudController = null;
            MapController = null;
            _blocksProcessService = null;
            BlockInteractionController = null;
            _teleportService = null;
            _released = true;
            return disposeQueue;
        }

        private void AccountControllerOnLoginFailed()
        {
            ForceQuitToTitle();
        }

        private void AccountControllerOnRemoteLogout()
        {
            ForceQuitToTitle();
        }

        /// <summary>
        /// Shared by login failure and remote logout. First it detaches the progress bar's Closed
        /// handler, so that if QuitGame's Close call raises Closed, the leave-and-disconnect path
        /// in ProgressBarControllerOnClosed does not run. It also detaches the chunk-load and
        /// initial-build handlers so late map events cannot reopen the HUD. The teardown then runs
        /// as one critical main-thread task, in this order: spinner, input, HUD, map destroy,
        /// QuitGame.
        /// </summary>
        private void ForceQuitToTitle()
        {
            _teleportService.AllRequestedChunksLoaded -= TeleportServiceOnAllRequestedChunksLoaded;
            _progressBarController.Closed -= ProgressBarControllerOnClosed;
            MapController.InitialBuildChunksCompleted -= MapControllerOnInitialBuildChunksCompleted;
            MapController.AllRequestedChunksLoaded -= MapControllerOnAllRequestedChunksLoaded;
            ThreadController.AddTaskToMainThread(
                () =>
                {
                    SpinnerController.Close();
                    UserInputService.Disable();
                    _hudController.Close();
                    MapController.Destroy();
                    QuitGame();
                },
                true,
                TaskType.Critical);
        }

        /// <summary>
        /// Treated the same as the user letting go. UserInputService.FinishDig is attached to
        /// DigFinished ahead of this handler in Subscribe, so it runs first.
        /// </summary>
        private void BlockInteractionControllerOnDigFinished(float f)
        {
            UserInputServiceOnDigStop();
        }

        /// <summary>
        /// Records that the server is owed a HoldFinish when this dig ends; see StopDig.
        /// </summary>
        private void BlockInteractionControllerOnDigStarted()
        {
            _processingDigStop = true;
        }

        /// <summary>
        /// Choosing a block ends any running dig before the equal-position flag is passed on to
        /// input.
        /// </summary>
        private void BlockInteractionControllerOnSelected(bool areEqualsPosition)
        {
            StopDig();
            UserInputService.SetAreEqualsPositionFlag(areEqualsPosition);
        }

        /// <summary>
        /// With shouldReconnect the map is left through MapController. Otherwise a forced leave
        /// action is sent through ProcessActionService. Either way the map is destroyed and the
        /// session quits.
        /// </summary>
        private void ConnectionServiceOnConnectingInterrupted(bool shouldReconnect)
        {
            if (shouldReconnect)
            {
                MapController.LeaveMap();
            }
            else
            {
                ProcessActionService.ForceLeaveMapAction();
            }

            MapController.Destroy();
            QuitGame();
        }

        /// <summary>
        /// Closes the progress bar after detaching its Closed handler, so the bar going away does
        /// not trigger a leave and a graceful disconnect.
        /// </summary>
        private void ConnectionServiceOnConnectionLostDialogShown()
        {
            _progressBarController.Closed -= ProgressBarControllerOnClosed;
            _progressBarController.Close();
        }

        /// <summary>
        /// The dig flag is cleared without sending HoldFinish. The |= keeps the flag set across
        /// repeated errors. For example, a first error with input enabled sets it to true and
        /// disables input; a second error then sees input disabled, but the flag stays true. Escape
        /// handling is detached only in that case, and the restore-session handler adds it back.
        /// The player is stopped on every error.
        /// </summary>
        private void ConnectionServiceOnNetworkErrorHappened()
        {
            _processingDigStop = false;
            _progressBarController.ProcessEscapePress(false);
            _shouldRestoreUserInputService |= UserInputService.Enabled;

            if (_shouldRestoreUserInputService)
            {
                UserInputService.Disable();
                PlayerController.Enabled = false;
                UserInputService.EscapePressed -= _hudController.UserInputServiceOnEscapePressed;
            }

            PlayerController.Stop();
        }

        /// <summary>
        /// A null inventory makes item_stacks null too, so InitInventory takes its hotbar-only
        /// branch.
        /// </summary>
        private void CreatePlayerInventory(pInventory inventory, List<int> hotbar)
        {
            PlayerController.CreateInventory(Type);
            InitInventory(hotbar, inventory?.item_stacks);
        }

        /// <summary>
        /// Paired with EnableInputAndHud. The media-share, screenshot and notification paths call
        /// one before a dialog or capture and the other when it ends.
        /// </summary>
        private void DisableInputAndHud()
        {
            _hudController.Close();
            UserInputService.Disable();
        }

        private void EnableInputAndHud()
        {
            _hudController.Show(false);
            UserInputService.Enable();
        }

        /// <summary>
        /// A light level change needs both the map's light and the held item's light rechecked.
        /// ChunkletBuiltFinished covers the same check for a single chunklet.
        /// </summary>
        private void EnvironmentControllerOnLightLevelChanged()
        {
            MapController.RebuildMapLight();
            PlayerController.CheckCurrentItemLightLevelChanged();
        }

        /// <summary>
        /// If recording was the pending action, the HUD's recording state is reset. The pending
        /// action is then cleared, input and HUD are restored, and all three login handlers are
        /// detached so a later login does not resume anything.
        /// </summary>
        private void FacebookServiceOnFacebookLoginFailed()
        {
            if (_mediaShareService.InitiatedMediaShareAction == MediaShareAction.StartRecording)
            {
                _hudController.ResetVideoRecording();
            }

            _mediaShareService.InitiatedMediaShareAction = MediaShareAction.None;
            EnableInputAndHud();
            _facebookService.FacebookLoginSucceeded -= FacebookServiceOnFacebookLoginSucceeded;
            _facebookService.FacebookLoginFailed -= FacebookServiceOnFacebookLoginFailed;
            _facebookService.FacebookAlreadyLogin -= FacebookServiceOnFacebookLoginSucceeded;
        }

        private void HUDControllerOnChatMessageSent(string message)
        {
            ProcessActionService.ChatAction(message);
        }

        /// <summary>
        /// When already logged in, the action runs at once. Otherwise the action is saved, input
        /// and HUD are hidden, and a dialog is shown whose close handler decides whether to log in.
        /// Stopping a recording passes the player's chunk position and needs no login. Any other
        /// value, including None, throws ArgumentOutOfRangeException.
        /// </summary>
        private void HUDControllerOnMediaShareActionPerformed(MediaShareAction mediaShareAction)
        {
            switch (mediaShareAction)
            {
            case MediaShareAction.TakeScreenshot:
                if (_facebookService.IsLoggedIn)
                {
                    _mediaShareService.TakeScreenshot();
                }
                else
                {
                    _mediaShareService.InitiatedMediaShareAction = MediaShareAction.TakeScreenshot;
                    DisableInputAndHud();
                    WindowsService.DialogWindowController.Closed += MediaShareActionWithoutFacebookDialogOnClosed;
                    WindowsService.DialogWindowController.ShowShareScreenshotWithoutFacebookDialog();
                }

                break;

            case MediaShareAction.StartRecording:
                if (_facebookService.IsLoggedIn)
                {
                    _mediaShareService.StartRecordingVideo();
                }
                else
                {
                    _mediaShareService.InitiatedMediaShareAction = MediaShareAction.StartRecording;
                    DisableInputAndHud();
                    WindowsService.DialogWindowController.Closed += MediaShareActionWithoutFacebookDialogOnClosed;
                    WindowsService.DialogWindowController.ShowRecordingVideoWithoutFacebookDialog();
                }

                break;

            case MediaShareAction.StopRecording:
                _mediaShareService.StopRecordingVideo(PlayerController.ChunkPosition);
                break;

            default:
                throw new ArgumentOutOfRangeException(nameof(mediaShareAction));
            }
        }

        /// <summary>
        /// Virtual so subclasses can do something else before or instead of LeaveGame.
        /// </summary>
        protected virtual void HUDControllerOnQuitMenuItemPressed()
        {
            LeaveGame();
        }

        /// <summary>
        /// Only the false branch stops the player, so movement does not keep running while input is
        /// off.
        /// </summary>
        private void HudControllerOnMainViewsStateChanged(bool state)
        {
            if (state)
            {
                UserInputService.Enable();
            }
            else
            {
                UserInputService.Disable();
                PlayerController.Stop();
            }
        }

        /// <summary>
        /// One HUD visibility flag drives entity renderers, player control, particles and chunklet
        /// renderers together. It also stores the flag in _hudControllerShown for the
        /// restore-session path.
        /// </summary>
        private void HUDControllerOnStateChanged(bool state)
        {
            _entityPoolService.EnableEntityRenderers(state);
            _hudControllerShown = state;
            PlayerController.Enabled = state;

            if (state)
            {
                _particleGeneratorService.Activate();
            }
            else
            {
                _particleGeneratorService.Deactivate();
            }

            MapController.EnableChunkletsRenderer(state);
        }

        protected virtual void HudControllerOnToolButtonClicked(IToolButton toolButton)
        {
            // Picking the slot already selected returns early, so no duplicate ChangeItem action
            // is sent.
            if (PlayerController.CurrentItemSlot == toolButton.Index)
            {
                return;
            }

            PlayerController.CurrentItemSlot = toolButton.Index;
            // The slot is set locally first, then the server is told the id of the item on that
            // button.
            ProcessActionService.HandAction(Planet.Enums.ActionType.ChangeItem, toolButton.ItemStack.Item.Id);
        }

        /// <summary>
        /// Unused assets are unloaded on every state change, whether input is turned on or off.
        /// </summary>
        protected virtual void HudControllerOnUserInputStateChanged(bool state)
        {
            if (!state)
            {
                PlayerController.Stop();
            }
            Resources.UnloadUnusedAssets();
        }

        /// <summary>
        /// The array has the same length as the server list, so each stack keeps its slot index.
        /// Entries of type NONE stay null. For example, a list of [stack, NONE, stack] becomes
        /// [ItemStack, null, ItemStack]. A null list initialises the inventory from the hotbar
        /// alone.
        /// </summary>
        protected void InitInventory(List<int> hotbar, List<pItemStack> itemStacks = null)
        {
            if (itemStacks != null)
            {
                var itemStackArray = new ItemStack[itemStacks.Count];

                for (var i = 0; i < itemStacks.Count; i++)
                {
                    if (itemStacks[i].item_type != pItemType.NONE)
                    {
                        itemStackArray[i] = ItemStackFactory.CreateItemStack(itemStacks[i].item_type, (byte)itemStacks[i].size, itemStacks[i].metadata);
                    }
                }

                PlayerController.InventoryController.Init(hotbar, itemStackArray);
            }
            else
            {
                PlayerController.InventoryController.Init(hotbar);
            }
        }

        /// <summary>
        /// Runs when the join-failure message is dismissed. It detaches itself and the progress
        /// bar's Closed handler before closing the bar, so closing does not start the
        /// leave-and-disconnect path. Then it quits.
        /// </summary>
        private void JoinMapFailedMessageWindowControllerOnClosed()
        {
            WindowsService.MessageWindowController.Closed -= JoinMapFailedMessageWindowControllerOnClosed;
            _progressBarController.Closed -= ProgressBarControllerOnClosed;
            _progressBarController.Close();
            QuitGame();
        }

        /// <summary>
        /// Marks input for restoring and disables the player before asking MapController to leave.
        /// If a session restore follows, the restore chunk-load handler turns input and the player
        /// back on.
        /// </summary>
        protected void LeaveGame()
        {
            _shouldRestoreUserInputService = true;
            PlayerController.Enabled = false;
            MapController.LeaveMap();
            SpinnerController.Show(WaitingType.Connecting, 3);
        }

        /// <summary>
        /// When the main menu is forced into view, the map is destroyed and the session quits.
        /// QuitGame itself shows the main menu view again.
        /// </summary>
        private void MainMenuControllerOnShownViewForcibly()
        {
            MapController.Destroy();
            QuitGame();
        }

        private void MapControllerOnAllRequestedChunksLoaded(TeleportChunkLoadState teleportChunkLoadState)
        {
            // Partial load states are ignored. On the first AllChunkLoaded the handler detaches
            // itself, so entity lighting is refreshed once per join.
            if (teleportChunkLoadState != TeleportChunkLoadState.AllChunkLoaded)
            {
                return;
            }

            MapController.AllRequestedChunksLoaded -= MapControllerOnAllRequestedChunksLoaded;
            UpdateEntityLight();
        }

        /// <summary>
        /// Runs once chunks are reloaded after a session restore. Chunklets are rebuilt on the
        /// calling thread, and the rest is queued on the main thread. There the handler detaches
        /// itself, closes the spinner and sends HoldFinish to end any hold. If input was marked for
        /// restoring, it shows the HUD only if hidden, re-enables input and the player, clears the
        /// flag and re-adds the escape handler a network error removed. Otherwise, if chunks are
        /// still unbuilt, the progress bar is shown at 95.
        /// </summary>
        protected virtual void MapControllerOnAllRequestedChunksLoadedAfterRestoreSession(TeleportChunkLoadState teleportChunkLoadState)
        {
            if (teleportChunkLoadState != TeleportChunkLoadState.AllChunkLoaded)
            {
                return;
            }

            MapController.RebuildChunklets();

            ThreadController.AddTaskToMainThread(
                () =>
                {
                    MapController.AllRequestedChunksLoaded -= MapControllerOnAllRequestedChunksLoadedAfterRestoreSession;
                    SpinnerController.Close();
                    ProcessActionService.HandAction(Planet.Enums.ActionType.HoldFinish, 0);

                    if (_shouldRestoreUserInputService)
                    {
                        if (_hudControllerShown == false)
                        {
                            _hudController.Show(false);
                        }

                        UserInputService.Enable();
                        PlayerController.Enabled = true;
                        _shouldRestoreUserInputService = false;
                        UserInputService.EscapePressed += _hudController.UserInputServiceOnEscapePressed;
                    }
                    else if (MapController.IsAllChunksBuilt() == false)
                    {
                        _progressBarController.Show();
                        _progressBarController.SetProgress(95);
                    }

                    EnvironmentController.ChangeEnvironmentByTransform(PlayerController.Head);
                },
                false,
                TaskType.Default);
        }

        /// <summary>
        /// Each teleport request is followed by ProcessSpinnerInterrupt(true). The teleport success
        /// and failure handlers call it again with false.
        /// </summary>
        private void HUDControllerOnTeleportToPlayer(long playerId)
        {
            _teleportService.TeleportToPlayer(playerId);
            ConnectionService.ProcessSpinnerInterrupt(true);
        }

        private void HUDControllerOnTeleportToChunk(Vector2i chunkPos)
        {
            // The second argument is true when the target chunk is not among the account's rented
            // chunks. SingleOrDefault throws InvalidOperationException if two rented chunks share
            // that position.
            _teleportService.TeleportToChunk(chunkPos, Account.RentedChunks.SingleOrDefault(i => i.Position == chunkPos) == null);
            ConnectionService.ProcessSpinnerInterrupt(true);
        }

        private void HUDControllerOnTeleportToSpawn()
        {
            _teleportService.TeleportToSpawn();
            ConnectionService.ProcessSpinnerInterrupt(true);
        }

        /// <summary>
        /// Lighting is updated for entities in the finished chunklet. The held item is rechecked
        /// only when that chunklet is the one the player stands in.
        /// </summary>
        private void MapControllerOnChunkletBuiltFinished(Vector3i position)
        {
            _entityPoolService.UpdateEntityLight(position);

            if (Chunklet.ToChunkletPosition(PlayerController.Position3I).Equals(position))
            {
                PlayerController.CheckCurrentItemLightLevelChanged();
            }
        }

        /// <summary>
        /// This event may come from a worker thread, so the entity visibility change is queued on
        /// the main thread.
        /// </summary>
        private void MapControllerOnChunkletNearPlayerStateChanged(Vector3i position, bool nearPlayer)
        {
            ThreadController.AddTaskToMainThread(
                () =>
                {
                    _entityPoolService.CheckVisibilityEntity(position, nearPlayer);
                },
                false,
                TaskType.Default);
        }

        /// <summary>
        /// Runs once, when the first chunk build finishes; it detaches itself further down.
        /// Everything needed for play happens here: HUD shown, player initialised, game audio
        /// listener switched on, chat handlers attached, chunklet and light events attached, entity
        /// visibility checked and renderers turned on, and the server told the player is active.
        /// Finally flowing is enabled and the HUD gets its first position info.
        /// </summary>
        protected virtual void MapControllerOnInitialBuildChunksCompleted()
        {
            _hudController.Show(true);
            PlayerController.Initialize();
            _audioListenerService.SwitchToGameListener();

            ProcessEventService.ChatMessageReceived += ProcessEventServiceOnChatMessageReceived;
            ProcessEventService.ChatFailedEventReceived += ProcessEventServiceOnChatFailedEventReceived;

            MapController.ChunkletBuiltFinished += MapControllerOnChunkletBuiltFinished;
            MapController.ChunkletNearPlayerStateChanged += MapControllerOnChunkletNearPlayerStateChanged;
            EnvironmentController.LightLevelChanged += EnvironmentControllerOnLightLevelChanged;

            _entityPoolService.CheckVisibilityEntities();
            _entityPoolService.EnableEntityRenderers(true);
            ProcessActionService.PlayerActivatedAction();
            MapController.InitialBuildChunksCompleted -= MapControllerOnInitialBuildChunksCompleted;

            _flowingService.Enable();
            var localPosition = Chunk.ToPlayerLocalPosition(PlayerController.Position);
            UpdatePositionInfo(PlayerController.ChunkPosition, PlayerController.PlayerDirectionYaw, localPosition);
        }

        private void MapControllerOnProgressBarValueChanged(int diff)
        {
            // Receives a change in progress rather than an absolute value, and passes it straight
            // to the bar.
            _progressBarController.ChangeProgress(diff);
        }

        /// <summary>
        /// The handler detaches itself and brings input and HUD back whichever button was pressed.
        /// Positive attaches the three login handlers before calling Login, so the pending action
        /// resumes on either login success or an existing login. Negative and Neutral drop the
        /// pending action. Any other value throws ArgumentOutOfRangeException.
        /// </summary>
        private void MediaShareActionWithoutFacebookDialogOnClosed(WindowButtonType windowButtonType)
        {
            WindowsService.DialogWindowController.Closed -= MediaShareActionWithoutFacebookDialogOnClosed;
            EnableInputAndHud();

            switch (windowButtonType)
            {
            case WindowButtonType.Positive:
                _facebookService.FacebookLoginSucceeded += FacebookServiceOnFacebookLoginSucceeded;
                _facebookService.FacebookLoginFailed += FacebookServiceOnFacebookLoginFailed;
                _facebookService.FacebookAlreadyLogin += FacebookServiceOnFacebookLoginSucceeded;
                _facebookService.Login();
                break;

            case WindowButtonType.Negative:
            case WindowButtonType.Neutral:
                _mediaShareService.InitiatedMediaShareAction = MediaShareAction.None;
                break;

            default:
                throw new ArgumentOutOfRangeException(nameof(windowButtonType));
            }
        }

        private void MediaShareServiceOnPrepareForScreenshotTaken()
        {
            // Input and HUD are hidden from this point until ScreenshotTaken brings them back.
            DisableInputAndHud();
        }

        private void MediaShareServiceOnScreenshotTaken(string message, Texture2D texture, bool share)
        {
            // Posts the screenshot only when share is true. Input and HUD are restored and unused
            // assets unloaded in both cases.
            if (share)
            {
                _facebookService.PostScreenshotToFacebook(texture, message);
            }

            EnableInputAndHud();
            Resources.UnloadUnusedAssets();
        }

        /// <summary>
        /// Used after the too-many-requests teleport error. The handler detaches itself and shows
        /// the HUD again.
        /// </summary>
        private void MessageWindowControllerOnClosed()
        {
            WindowsService.MessageWindowController.Closed -= MessageWindowControllerOnClosed;
            _hudController.Show(false);
        }

        /// <summary>
        /// Undoes ProcessEventServiceOnNotificationMessage: the handler detaches itself and turns
        /// the player, HUD and input back on.
        /// </summary>
        private void NotificationMessageClosed()
        {
            WindowsService.MessageWindowController.Closed -= NotificationMessageClosed;
            PlayerController.Enabled = true;
            EnableInputAndHud();
        }

        /// <summary>
        /// Hooked in the constructor. It closes the bar without running the leave-and-disconnect
        /// path. The quit itself is handled by AccountControllerOnRestoreSessionFailed.
        /// </summary>
        private void OnRestoreSessionFailed(ActionError error)
        {
            _progressBarController.Closed -= ProgressBarControllerOnClosed;
            _progressBarController.Close();
        }

        private void OnRestoreSessionSucceeded(pUserAccountInfo userAccountInfo, bool isOnMap, long sessionSecret)
        {
            // Hooked in the constructor, so it runs alongside
            // ProcessEventServiceOnRestoreSessionSucceeded once Subscribe has run. It passes true
            // where a network error passes false to ProcessEscapePress.
            _progressBarController.ProcessEscapePress(true);
        }

        private void OnSubscribeChunksFailed(ActionError actionError, List<pChunkPosition> pChunkPositions)
        {
            // The map state is dumped to a report before resyncing to the server's chunk list, so
            // the report shows the state before correction.
            MapController.DumpMapStateToReport();
            MapController.SyncChunkPositions(pChunkPositions, false);
        }

        /// <summary>
        /// Reapplies every setting the options window can change. That covers environment settings,
        /// the environment for the block at eye level, look radius with a map rebuild, nearby chunk
        /// ownership, far clip distance, movement mode, texture pack and skin.
        /// </summary>
        private void HUDControllerOnOptionsWindowClosed()
        {
            EnvironmentController.UpdateSettings();
            EnvironmentController.ChangeEnvironmentByBlockId(Map.GetBlockData(Vector3i.Unity2MapPosition(PlayerController.EyePosition)).Id, true);
            MapController.SetLookRadius(OptionsService.Options.ChunkletLookRadius);
            MapController.Rebuild();
            MapController.CheckWhetherNearbyChunksAreMine();
            PlayerController.UpdateFarClipDistance();
            PlayerController.SetHorizontalMovementMode();
            _atlasResources.SetTexturePack(OptionsService.Options.TexturePack);
            _flowingService.SetSkin();
        }

        /// <summary>
        /// The base version ignores changedBlock and always reports
        /// ChunkRentStatus.AvailableForRent. Subclasses override this to report other states.
        /// </summary>
        protected virtual void UpdatePositionInfo(Vector2i chunkPosition, float yaw, Vector3 localPosition, bool changedBlock = true)
        {
            _hudController.UpdatePositionInfo(yaw, chunkPosition, (Vector3i)localPosition, PlayerController.Position3I, ChunkRentStatus.AvailableForRent);
        }

        /// <summary>
        /// The player's position is turned into a chunk position and a chunk-local position. The
        /// chunk is saved as the last position and the HUD is updated. Only when the player entered
        /// another block is the environment changed for the block at eye level. Then a move action
        /// is sent.
        /// </summary>
        protected virtual void PlayerControllerOnTransformChanged(Vector3 at, float yaw, float pitch, long movedAtTime, bool changedBlock, bool isLanding)
        {
            var chunkPosition = Chunk.ToChunkPosition(Vector3i.Unity2MapPosition(at));
            var chunkLocalPosition = Chunk.ToPlayerLocalPosition(at);
            OptionsService.SetLastPosition(chunkPosition);
            UpdatePositionInfo(chunkPosition, yaw, chunkLocalPosition, changedBlock);

            if (changedBlock)
            {
                EnvironmentController.ChangeEnvironmentByBlockId(Map.GetBlockData(Vector3i.Unity2MapPosition(PlayerController.EyePosition)).Id, false);
            }

            // Yaw and pitch are scaled by this constant, rounded and cast to byte for the move
            // action. For example, a yaw of 2.0 becomes 81.53 and rounds to 82.
            yaw *= 40.76433f;
            pitch *= 40.76433f;

            ProcessActionService.PlayerMoveAction(chunkPosition, chunkLocalPosition, (byte)MathU.RoundToInt(yaw), (byte)MathU.RoundToInt(pitch), movedAtTime, isLanding);
        }

        /// <summary>
        /// Hooked in the constructor. A game-state problem reported by the action service tears the
        /// session down without running the progress bar's leave path.
        /// </summary>
        private void ProcessActionServiceOnRequiredGameStateProblem()
        {
            _progressBarController.Closed -= ProgressBarControllerOnClosed;
            MapController.Destroy();
            QuitGame();
        }

        private void ProcessEventServiceOnBonusGrantedEvent(pBonusGrantedEvent bonusGrantedEvent)
        {
            // Bonuses of any other type produce no message. For the type checked here, the amount
            // is formatted into a warning.
            if (bonusGrantedEvent.type != pBonusType.AMAZON)
            {
                return;
            }

            _hudController.AddSystemMessage(string.Format(LangResources.Messages.AmazonRegularBonus, bonusGrantedEvent.amount), SystemMessagesType.Warning);
        }

        private void ProcessEventServiceOnChatFailedEventReceived(ActionError actionError)
        {
            string message;

            // Only two chat errors are mapped to messages. Any other error is logged and nothing
            // is shown to the player.
            switch (actionError)
            {
            case ActionError.INVALID_CHAT_MESSAGE:
                message = LangResources.Errors.InvalidChatMessage;
                break;

            case ActionError.BAD_WORD:
                message = LangResources.Errors.BadWord;
                break;

            default:
                Logger.LogError(Logger.LogComponents.Network, "Uncaught ActionError: " + actionError);
                return;
            }

            _hudController.AddSystemMessage(message, SystemMessagesType.Warning);
        }

        /// <summary>
        /// The sender's name is looked up first among other players in the entity pool, then
        /// matched against the own account. A message from an unknown id is logged and dropped. The
        /// HUD is updated on the main thread.
        /// </summary>
        private void ProcessEventServiceOnChatMessageReceived(long playerId, string message)
        {
            string playerName;

            if (_entityPoolService.EnemyPool.ContainsKey(playerId))
            {
                playerName = _entityPoolService.EnemyPool[playerId].Enemy.Name;
            }
            else if (playerId == Account.PlayerId)
            {
                playerName = Account.PlayerName;
            }
            else
            {
                Logger.LogWarning(Logger.LogComponents.Network, $"Player with id: {playerId} is not listed in Enemies dictionary");
                return;
            }

            ThreadController.AddTaskToMainThread(
                () =>
                {
                    _hudController.AddChatMessage(playerId, playerName, message);
                },
                false,
                TaskType.Default);
        }

        /// <summary>
        /// A problem report is sent first. The session only quits once the error message is
        /// dismissed, in JoinMapFailedMessageWindowControllerOnClosed.
        /// </summary>
        private void ProcessEventServiceOnJoinMapFailed(ActionError actionError)
        {
            ProblemReportSender.SendReportAProblem($"JoinMapFailed: {actionError}");

            WindowsService.MessageWindowController.ShowEnterRoomFailedErrorMessage();
            WindowsService.MessageWindowController.Closed += JoinMapFailedMessageWindowControllerOnClosed;
        }

        /// <summary>
        /// Runs when the server accepts a JoinMap request. It sets up the entity pool and the
        /// optional delayed ad, builds the map around the server position with MaxChunkletRadius,
        /// creates the inventory and attaches the in-game handlers through Subscribe. It then
        /// starts the environment at the server tick and logs analytics. The HUD appears later,
        /// when the initial chunk build completes.
        /// </summary>
        protected virtual void ProcessEventServiceOnJoinMapSucceeded(pPlayerInfo playerInfo, long tick)
        {
            Account.MapJoined = true;

            _entityPoolService.Initialize();

            if (AdsManager.IsFullscreenAdCachedForLocation("loading"))
            {
                _timer.Interval = 1000;
                _timer.Elapsed += (a, b) =>
                {
                    _timer.Stop();
                    ThreadController.AddTaskToMainThread(
                        () =>
                        {
                            AdsManager.ShowFullscreenAd("loading");
                        },
                        false,
                        TaskType.Default);
                };

                _timer.Start();
            }

            MapController.Initialize(PlayerController, playerInfo.position, OptionsService.Options.MaxChunkletRadius);
            CreatePlayerInventory(Type == "creative" ? null : playerInfo.inventory, playerInfo.hotbar);
            Subscribe();
            UserInputService.InitializeRotationAngle(PlayerController.HeadRotation);
            MapController.AllRequestedChunksLoaded += MapControllerOnAllRequestedChunksLoaded;
            PlayerController.SetMinTimeBetweenMoveActionInMilliseconds(ProtocolSettings.MinTimeBetweenMoveAction);
            PlayerController.UpdateFarClipDistance();
            EnvironmentController.Init(tick);
            EnvironmentController.Enable(PlayerController.Head);
            // Logs the control options and, below, the graphics options as string values under two
            // analytics event names.
            Flurry.LogEventWithParameters("JoinMap", new Dictionary<string, string>
                                                     {
                                                         {
                                                             "InvertYAxis", OptionsService.Options.InvertYAxis.ToString()
                                                         },
                                                         {
                                                             "IsLeftHandedMode", OptionsService.Options.IsLeftHandedMode.ToString()
                                                         },
                                                         {
                                                             "IsSplitControlMode", OptionsService.Options.IsSplitControlMode.ToString()
                                                         },
                                                         {
                                                             "HideMovePad", OptionsService.Options.HideMovePad.ToString()
                                                         },
                                                         {
                                                             "AutoJump", OptionsService.Options.AutoJump.ToString()
                                                         },
                                                         {
                                                             "Skin", OptionsService.Options.Skin.ToString()
                                                         }
                                                     });
            Flurry.LogEventWithParameters("JoinMapGraphicsOption", new Dictionary<string, string>
                                                                   {
                                                                       {
                                                                           "EnableClouds", OptionsService.Options.EnableClouds.ToString()
                                                                       },
                                                                       {
                                                                           "DarkAreaBrightness", OptionsService.Options.DarkAreaBrightness.ToString()
                                                                       },
                                                                       {
                                                                           "ChunkletLookRadius", OptionsService.Options.ChunkletLookRadius.ToString()
                                                                       },
                                                                       {
                                                                           "DisableNight", OptionsService.Options.DisableNight.ToString()
                                                                       },
                                                                       {
                                                                           "TexturePack", OptionsService.Options.TexturePack.ToString()
                                                                       }
                                                                   });
        }

        /// <summary>
        /// Runs when the server puts the player back on a map. It sets the state to OnMap,
        /// refreshes the player and environment, and resyncs the chunk list. If a teleport was in
        /// progress, the teleport chunk-load handler is attached inside the ForceSubscribe callback
        /// so the teleport can still finish.
        /// </summary>
        protected virtual void ProcessEventServiceOnMapRejoined(pPlayerInfo playerInfo, List<pChunkPosition> pChunkPositions, long tick)
        {
            ProcessActionService.SetGameState(GameState.OnMap);
            PlayerController.UpdatePlayerInfo(playerInfo);
            UserInputService.InitializeRotationAngle(PlayerController.HeadRotation);
            EnvironmentController.Init(tick);
            EnvironmentController.Enable(PlayerController.Head);

            if (_teleportService.IsTeleporting)
            {
                _teleportService.ForceSubscribe(() => { _teleportService.AllRequestedChunksLoaded += TeleportServiceOnAllRequestedChunksLoaded; });
            }

            MapController.SyncChunkPositions(pChunkPositions);
        }

        private void ProcessEventServiceOnModifiedBlock(BlockInfo blockInfo, long playerId)
        {
            // The block change is applied on the calling thread. Only the build animation of the
            // player who changed it is queued on the main thread.
            _blocksProcessService.ProcessModifiedBlockEvent(blockInfo);

            ThreadController.AddTaskToMainThread(
                () =>
                {
                    _entityPoolService.PlayBuildAnimation(playerId);
                },
                false,
                TaskType.Default);
        }

        /// <summary>
        /// A server notice blocks play until the window closes; NotificationMessageClosed turns
        /// everything back on.
        /// </summary>
        private void ProcessEventServiceOnNotificationMessage(string message)
        {
            WindowsService.MessageWindowController.ShowServerMessage(message);
            WindowsService.MessageWindowController.Closed += NotificationMessageClosed;
            PlayerController.Enabled = false;
            DisableInputAndHud();
        }

        private void ProcessEventServiceOnPlayerMoveFailedReceived(pMapPosition pMapPosition)
        {
            // Here the server's position is applied on the calling thread, position first and then
            // rotation. The position-changed handler below queues the same work on the main thread
            // in the reverse order.
            PlayerController.SetPosition(Chunk.ToWorldPosition(pMapPosition));
            PlayerController.SetRotation(pMapPosition.pitch, pMapPosition.yaw);
        }

        private void ProcessEventServiceOnPositionChangedEventReceived(pMapPosition pMapPosition)
        {
            ThreadController.AddTaskToMainThread(
                () =>
                {
                    PlayerController.SetRotation(pMapPosition.pitch, pMapPosition.yaw);
                    PlayerController.SetPosition(Chunk.ToWorldPosition(pMapPosition));
                },
                false,
                TaskType.Default);
        }

        /// <summary>
        /// Three errors share the generic put-block message. An error with no mapping leaves the
        /// text empty, which sends a problem report instead of showing a message.
        /// </summary>
        private void ProcessEventServiceOnPutBlockFailedEvent(ActionError actionError)
        {
            string messageLocale = string.Empty;

            switch (actionError)
            {
            case ActionError.INTERNAL_SERVER:
            case ActionError.PUT_BLOCK_FAILED:
            case ActionError.IS_NOT_CHUNK_RENTER:
                messageLocale = LangResources.ActionErrors.PutBlockFailed;
                break;

            case ActionError.PUT_BLOCK_DISTANCE_EXCEEDED:
                messageLocale = LangResources.ActionErrors.PutBlockDistanceExceeded;
                break;

            case ActionError.SPAWN_ZONE_RESTRICTION:
                messageLocale = LangResources.ActionErrors.SpawnZoneRestriction;
                break;

            case ActionError.INVALID_BLOCK_INDEX:
                messageLocale = LangResources.ActionErrors.InvalidBlockIndex;
                break;

            case ActionError.INVALID_BLOCK_TYPE:
                messageLocale = LangResources.ActionErrors.InvalidBlockType;
                break;

            case ActionError.INVALID_BLOCK_DATA:
                messageLocale = LangResources.ActionErrors.InvalidBlockData;
                break;

            case ActionError.BASEMENT_NOT_SPECIFIED:
                messageLocale = LangResources.ActionErrors.BasementNotSpecified;
                break;

            case ActionError.ILLEGAL_BLOCK_POSITION:
                messageLocale = LangResources.ActionErrors.IllegalBlockPosition;
                break;

            case ActionError.ILLEGAL_BASEMENT:
                messageLocale = LangResources.ActionErrors.IllegalBasement;
                break;

            case ActionError.BLOCK_REPLACEMENT:
                messageLocale = LangResources.ActionErrors.BlockReplacement;
                break;

            case ActionError.IMMUTABLE_BLOCK:
                messageLocale = LangResources.ActionErrors.ImmutableBlock;
                break;

            case ActionError.NONSUBSCRIBED_CHUNK:
                messageLocale = LangResources.ActionErrors.NonsubscribedChunk;
                break;

            case ActionError.USER_NOT_LOGGED_IN:
                messageLocale = LangResources.ActionErrors.UserNotLoggedIn;
                break;

            case ActionError.PRIVATE_CHUNK_RESTRICTION:
                messageLocale = LangResources.ActionErrors.PrivateChunkPutBlockRestriction;
                break;
            }

            if (string.IsNullOrEmpty(messageLocale))
            {
                ProblemReportSender.SendReportAProblem($"PutBlockFailedEvent: {actionError}");
                return;
            }

            _hudController.AddSystemMessage(messageLocale, SystemMessagesType.Warning);
        }

        /// <summary>
        /// Hooked by Subscribe. If the restored session is no longer on a map, the controller tears
        /// down as on other failures. Otherwise it waits for the chunks with the restore handler
        /// and shows the spinner, marked as teleporting if a teleport was underway.
        /// </summary>
        private void ProcessEventServiceOnRestoreSessionSucceeded(pUserAccountInfo userAccountInfo, bool isOnMap, long sessionSecret)
        {
            if (!isOnMap)
            {
                _progressBarController.Closed -= ProgressBarControllerOnClosed;
                MapController.Destroy();
                QuitGame();
                return;
            }

            MapController.AllRequestedChunksLoaded += MapControllerOnAllRequestedChunksLoadedAfterRestoreSession;

            var waitingType = _teleportService.IsTeleporting ? WaitingType.Teleporting : WaitingType.Connecting;
            SpinnerController.Show(waitingType, 3);

            PlayerController.SetMinTimeBetweenMoveActionInMilliseconds(ProtocolSettings.MinTimeBetweenMoveAction);
        }

        private void ProcessEventServiceOnUpdateTickEventReceived(long tick)
        {
            // Each tick update from the server re-initialises the environment with that tick.
            EnvironmentController.Init(tick);
        }

        /// <summary>
        /// Runs when the progress bar closes while its handler is still attached, meaning every
        /// other close path detached it first. The map is left and destroyed, quest-list tasks are
        /// cleared, and the menu is restored through QuitGame. Only after that is the connection
        /// gracefully closed and the connecting spinner shown.
        /// </summary>
        private void ProgressBarControllerOnClosed()
        {
            _progressBarController.Closed -= ProgressBarControllerOnClosed;
            MapController.LeaveMap();
            MapController.Destroy();
            ThreadController.Clear(TaskType.QuestList);
            QuitGame();
            ConnectionService.GracefulDisconnect();
            SpinnerController.Show(WaitingType.Connecting, 3);
        }

        /// <summary>
        /// The single place that returns the app to the main menu, and it does nothing once Release
        /// has run. It stops any dig, disables the player, clears views, closes bar and HUD, clears
        /// chat, disposes entities and particles, and turns the environment off. The game state
        /// moves to MainMenu only if it is OnMap. Sleep timeout goes back to the system setting,
        /// the frame rate is set to 30 and options are saved. The direction arrow is closed only if
        /// it was ever created.
        /// </summary>
        private void QuitGame()
        {
            if (_released)
            {
                return;
            }

            AdsManager.HideAllBannerAds();
            AdsManager.ShowFullscreenAd("mainmenu");
            StopDig();
            PlayerController.Enabled = false;
            ClearViewStacks();
            _progressBarController.Close();
            _hudController.Close();
            _hudController.ClearChatMessages();
            _entityPoolService.Dispose();
            EnvironmentController.Disable();
            _audioListenerService.SwitchToMenuListener();

            if (ProcessActionService.CheckState(GameState.OnMap))
            {
                ProcessActionService.SetGameState(GameState.MainMenu);
            }

            _particleGeneratorService.Dispose();
            _mainMenuController.ShowView();
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
            UnityEngine.Application.targetFrameRate = 30;
            OptionsService.Save();
            Account.MapJoined = false;

            if (_directionArrowController != null)
            {
                _directionArrowController.Close();
            }
        }

        /// <summary>
        /// Empty hook, called after a successful build or dig.
        /// </summary>
        protected virtual void ShowChangesRollbackDialog()
        {
        }

        /// <summary>
        /// Empty hook, called when a build or dig hits a rented chunk.
        /// </summary>
        protected virtual void ShowModifyRentedChunkRestrictionDialog()
        {
        }

        /// <summary>
        /// Attaches the gameplay handlers that only make sense on a map; Release removes each of
        /// them. Both join paths call it. C# events keep duplicate handlers, so each extra call
        /// would make every handler here fire once more. Subclasses that override it and add
        /// handlers should also remove them in an overridden Release.
        /// </summary>
        protected virtual void Subscribe()
        {
            UserInputService.EscapePressed += _hudController.UserInputServiceOnEscapePressed;
            _teleportService.TeleportSucceeded += TeleportServiceOnTeleportSucceeded;
            _teleportService.TeleportFailed += TeleportServiceOnTeleportFailed;
            ProcessEventService.ModifiedBlock += ProcessEventServiceOnModifiedBlock;
            ProcessEventService.SubscribeChunksFailed += OnSubscribeChunksFailed;
            ProcessEventService.PlayerMoveFailedReceived += ProcessEventServiceOnPlayerMoveFailedReceived;
            ProcessEventService.PositionChangedEventReceived += ProcessEventServiceOnPositionChangedEventReceived;
            ProcessEventService.RestoreSessionSucceeded += ProcessEventServiceOnRestoreSessionSucceeded;
            ProcessEventService.MapRejoined += ProcessEventServiceOnMapRejoined;
            ProcessEventService.LeaveMapFailed += ProcessEventServiceOnLeaveMapFailed;
            ProcessEventService.NotificationMessage += ProcessEventServiceOnNotificationMessage;
            UserInputService.Move += PlayerController.Move;
            UserInputService.SneakModeSet += PlayerController.SneakModeSet;
            UserInputService.Look += PlayerController.Look;
            UserInputService.FlyUp += PlayerController.FlyUp;
            UserInputService.FlyModeSet += UserInputServiceOnFlyModeSet;
            UserInputService.FlyDown += PlayerController.FlyDown;
            PlayerController.TransformChanged += PlayerControllerOnTransformChanged;
            MapController.InitialBuildChunksCompleted += MapControllerOnInitialBuildChunksCompleted;
            BlockInteractionController.DigFinished += UserInputService.FinishDig;
            BlockInteractionController.DigFinished += BlockInteractionControllerOnDigFinished;
            BlockInteractionController.Selected += BlockInteractionControllerOnSelected;
            UserInputService.DigStart += BlockInteractionController.DigStart;
            BlockInteractionController.DigStarted += BlockInteractionControllerOnDigStarted;
            UserInputService.Dig += UserInputServiceOnDig;
            UserInputService.DigStop += BlockInteractionController.DigStop;
            UserInputService.DigStop += UserInputServiceOnDigStop;
            UserInputService.Select += UserInputServiceOnSelect;
            UserInputService.Build += UserInputServiceOnBuild;
            _hudController.OptionsWindowClosed += HUDControllerOnOptionsWindowClosed;
            _mainMenuController.ShownViewForcibly += MainMenuControllerOnShownViewForcibly;
            ConnectionService.ConnectingInterrupted += ConnectionServiceOnConnectingInterrupted;
            ConnectionService.ConnectionLostDialogShown += ConnectionServiceOnConnectionLostDialogShown;
            _accountController.RemoteLogout += AccountControllerOnRemoteLogout;
            _accountController.LoginFailed += AccountControllerOnLoginFailed;
            _accountController.RestoreSessionFailed += AccountControllerOnRestoreSessionFailed;
            OptionsService.ChangeSkinSucceeded += OptionsServiceOnChangeSkinSucceeded;
        }

        /// <summary>
        /// If input was waiting to be restored, the escape handler that a network error removed is
        /// re-added before quitting. The progress bar's leave path is detached first.
        /// </summary>
        private void AccountControllerOnRestoreSessionFailed()
        {
            if (_shouldRestoreUserInputService)
            {
                UserInputService.EscapePressed += _hudController.UserInputServiceOnEscapePressed;
            }

            _progressBarController.Closed -= ProgressBarControllerOnClosed;
            MapController.Destroy();
            QuitGame();
        }

        private void OptionsServiceOnChangeSkinSucceeded()
        {
            PlayerController.UpdateSkin();
        }

        /// <summary>
        /// A problem report is sent, then the session quits without destroying the map or
        /// disconnecting.
        /// </summary>
        private void ProcessEventServiceOnLeaveMapFailed(ActionError actionError)
        {
            ProblemReportSender.SendReportAProblem($"LeaveMapFailed: {actionError}");
            QuitGame();
        }

        /// <summary>
        /// FirstChunkLoaded only starts the chunk subscriptions. AllChunkLoaded finishes the
        /// teleport on the main thread: the spinner-interrupt mark is cleared, chunklets are
        /// rebuilt, the player and HUD are turned back on, and the handler detaches itself before
        /// FinishTeleport. NotAllChunksLoaded throws NotSupportedException and any other value
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        protected virtual void TeleportServiceOnAllRequestedChunksLoaded(TeleportChunkLoadState teleportChunkLoadState)
        {
            switch (teleportChunkLoadState)
            {
            case TeleportChunkLoadState.FirstChunkLoaded:
                MapController.SubscribeChunksAfterTeleport();
                break;

            case TeleportChunkLoadState.AllChunkLoaded:
                ThreadController.AddTaskToMainThread(
                    () =>
                    {
                        ConnectionService.ProcessSpinnerInterrupt(false);
                        SpinnerController.Close();
                        MapController.RebuildChunklets();
                        PlayerController.Enabled = true;
                        _hudController.Show(false);
                        _teleportService.AllRequestedChunksLoaded -= TeleportServiceOnAllRequestedChunksLoaded;
                        _teleportService.FinishTeleport();
                    },
                    false,
                    TaskType.Default);
                break;

            case TeleportChunkLoadState.NotAllChunksLoaded:
                throw new NotSupportedException(nameof(teleportChunkLoadState));

            default:
                throw new ArgumentOutOfRangeException(nameof(teleportChunkLoadState));
            }
        }

        /// <summary>
        /// The spinner-interrupt mark is cleared first. Most errors show the HUD with a warning.
        /// Too-many-requests shows a message window and leaves the HUD to
        /// MessageWindowControllerOnClosed. Unmapped errors show the HUD and are logged.
        /// </summary>
        private void TeleportServiceOnTeleportFailed(ActionError actionError)
        {
            ConnectionService.ProcessSpinnerInterrupt(false);

            switch (actionError)
            {
            case ActionError.INVALID_PLAYER_POSITION:
                _hudController.Show(false);
                _hudController.AddSystemMessage(LangResources.ActionErrors.InvalidPlayerPosition, SystemMessagesType.Warning);
                break;

            case ActionError.INVALID_REQUEST:
                _hudController.Show(false);
                _hudController.AddSystemMessage(LangResources.ActionErrors.InvalidRequest, SystemMessagesType.Warning);
                break;

            case ActionError.TOO_MANY_REQUESTS:
                WindowsService.MessageWindowController.ShowTooManyRequestsErrorMessage();
                WindowsService.MessageWindowController.Closed += MessageWindowControllerOnClosed;
                break;

            case ActionError.INVALID_TELEPORT_POSITION:
                _hudController.Show(false);
                _hudController.AddSystemMessage(LangResources.ActionErrors.InvalidTeleportPosition, SystemMessagesType.Warning);
                break;

            default:
                _hudController.Show(false);
                Logger.LogError(Logger.LogComponents.Network, "Uncaught error code: " + actionError);
                break;
            }
        }

        /// <summary>
        /// The player is moved to the server position, the input rotation is synced, and the player
        /// is disabled until chunks load. The new chunk is saved as the last position. If the
        /// player stayed in the same chunk, the load handler is attached and the load state checked
        /// at once. Otherwise the new chunk is subscribed first and the handler is attached in its
        /// callback.
        /// </summary>
        protected virtual void TeleportServiceOnTeleportSucceeded(pMapPosition mapPosition)
        {
            MapController.EnableChunkletsRenderer(true);
            AdsManager.ShowFullscreenAd("teleport");
            var oldChunkPosition = PlayerController.ChunkPosition;
            PlayerController.SetPosition(Chunk.ToWorldPosition(mapPosition));
            PlayerController.SetRotation(mapPosition.pitch, mapPosition.yaw);
            UserInputService.InitializeRotationAngle(PlayerController.HeadRotation);
            PlayerController.Enabled = false;
            OptionsService.SetLastPosition(PlayerController.ChunkPosition);

            if (oldChunkPosition == PlayerController.ChunkPosition)
            {
                _teleportService.AllRequestedChunksLoaded += TeleportServiceOnAllRequestedChunksLoaded;
                MapController.CheckWhetherAllRequestedChunksLoaded();
            }
            else
            {
                MapController.SubscribeChunk(PlayerController.ChunkPosition, () => { _teleportService.AllRequestedChunksLoaded += TeleportServiceOnAllRequestedChunksLoaded; });
            }
        }

        private void UpdateEntityLight()
        {
            _entityPoolService.UpdateEntityLight();
        }

        /// <summary>
        /// Any dig is stopped first. A tap on an entity is passed to CheckOnEntityClicked with
        /// sendAction true and then no block is built. Results other than the three handled here do
        /// nothing.
        /// </summary>
        private void UserInputServiceOnBuild(Vector2 fingerPosition)
        {
            StopDig();

            if (!CheckOnEntityClicked(fingerPosition, true))
            {
                var buildBlockResult = BlockInteractionController.Build(fingerPosition);

                switch (buildBlockResult)
                {
                case ProcessBlockResult.SpawnZone:
                    _hudController.AddSystemMessage(LangResources.ActionErrors.SpawnZoneRestriction, SystemMessagesType.Warning);
                    ShowSpawnZoneRestrictionMessage();
                    break;

                case ProcessBlockResult.RentedChunk:
                    ShowModifyRentedChunkRestrictionDialog();
                    _hudController.AddSystemMessage(LangResources.ActionErrors.PrivateChunkPutBlockRestriction, SystemMessagesType.Warning);
                    break;

                case ProcessBlockResult.Success:
                    ShowChangesRollbackDialog();
                    break;
                }
            }
        }

        /// <summary>
        /// Unlike building, digging does not stop a running dig or check for entity taps. The
        /// results are handled the same way as for a build.
        /// </summary>
        private void UserInputServiceOnDig(Vector2 fingerPosition, DigEventArgs digEventArgs)
        {
            var digBlockResult = BlockInteractionController.TryRemoveBlock(fingerPosition, digEventArgs);

            switch (digBlockResult)
            {
            case ProcessBlockResult.SpawnZone:
                _hudController.AddSystemMessage(LangResources.ActionErrors.SpawnZoneRestriction, SystemMessagesType.Warning);
                ShowSpawnZoneRestrictionMessage();
                break;

            case ProcessBlockResult.RentedChunk:
                ShowModifyRentedChunkRestrictionDialog();
                _hudController.AddSystemMessage(LangResources.ActionErrors.PrivateChunkPutBlockRestriction, SystemMessagesType.Warning);
                break;

            case ProcessBlockResult.Success:
                ShowChangesRollbackDialog();
                break;
            }
        }

        protected abstract void ShowSpawnZoneRestrictionMessage();

        private void UserInputServiceOnDigStop()
        {
            StopDig();
        }

        /// <summary>
        /// Sends HoldFinish only for a dig that DigStarted marked, and only while the player is
        /// alive. The flag is cleared either way, so a dead player's dig is closed without any
        /// message.
        /// </summary>
        private void StopDig()
        {
            if (_processingDigStop)
            {
                if (PlayerController.IsAlive)
                {
                    ProcessActionService.HandAction(Planet.Enums.ActionType.HoldFinish, 0);
                }

                _processingDigStop = false;
            }
        }

        /// <summary>
        /// Virtual so subclasses can restrict or extend flying.
        /// </summary>
        protected virtual void UserInputServiceOnFlyModeSet(bool isFlying)
        {
            PlayerController.FlyModeSet(isFlying);
        }

        private void UserInputServiceOnSelect(bool state, Vector2 fingerPosition)
        {
            // Block highlighting is skipped when the finger is over an entity; no action is sent
            // in that case.
            if (!CheckOnEntityClicked(fingerPosition))
            {
                BlockInteractionController.HighlightBlock(state, fingerPosition);
            }
        }

        protected void ClearViewStacks()
        {
            // Both the modal and the regular view stacks are emptied; QuitGame calls this before
            // showing the main menu.
            _modalViewStack.Clear();
            _viewStack.Clear();
        }

        protected bool DirectionArrowIsShown()
        {
            // Reads the field rather than the property, so asking does not create an arrow
            // controller.
            if (_directionArrowController == null)
            {
                return false;
            }

            return _directionArrowController.IsShown;
        }

        /// <summary>
        /// Runs once, since it detaches itself first. The progress bar closes without its leave
        /// path, the HUD is initialised with the player's inventory, and the player's inventory
        /// size is set from the HUD's hotbar size. The player is enabled and a banner ad is shown
        /// with an empty location.
        /// </summary>
        protected virtual void HUDControllerOnReady()
        {
            _hudController.Ready -= HUDControllerOnReady;
            Logger.Log(Logger.LogComponents.GUI, "HUDControllerOnReady. HotbarSize = " + _hudController.HotbarSize);
            _progressBarController.Closed -= ProgressBarControllerOnClosed;
            _progressBarController.Close();
            _hudController.Initialize(PlayerController.InventoryController.Inventory);
            PlayerController.SetInventorySize(_hudController.HotbarSize);
            PlayerController.Enabled = true;
            AdsManager.ShowBannerAd(string.Empty);
        }

        /// <summary>
        /// Returns true when the finger position hits an entity, in which case the block build or
        /// highlight is skipped. sendAction is true only for the build path.
        /// </summary>
        protected abstract bool CheckOnEntityClicked(Vector2 fingerPosition, bool sendAction = false);
    }
}
