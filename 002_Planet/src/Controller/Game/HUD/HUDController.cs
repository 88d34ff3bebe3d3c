/*
 * Coordinates the in-game heads-up display as an abstract base that owns the HUD sub-controllers:
 * chat, position info, top buttons, toolbox, media share, system messages, the debug panel and an
 * optional ads tools controller. It routes their events to full-screen windows (game menu, map,
 * options, store, player list, chat input, teleport) and to its own public events. Each
 * sub-controller's Ready sets a bit in IsReadyFlags; once the flags equal the subclass's
 * AllReadyFlags, dead areas go to the input service and either a banner offset is applied or Ready
 * is raised. Opening a window goes through Hide, which closes the main views only while
 * _processEscapePress is set, and most window Closed handlers unsubscribe themselves and call Show
 * to restore the HUD. Banner ad events shift HUD parts through SetOffset, and Release unsubscribes
 * everything and returns the sub-controllers for releasing.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Game.GameMenu;
using Planet.Controller.Game.HUD.MediaShare;
using Planet.Controller.Game.HUD.PositionInfo;
using Planet.Controller.Game.HUD.SystemMessagesWindow;
using Planet.Controller.Game.HUD.TopButtons;
using Planet.Controller.Game.Toolbox;
using Planet.Controller.Game.Windows.MapWindow;
using Planet.Controller.Game.Windows.TeleportToPlayerWindow;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.ChatInputWindow;
using Planet.Enums;
using static Planet.Enums.LangResources;
using Planet.Enums.Store;
using Planet.Enums.View;
using Planet.Enums.View.Store;
using Planet.Model.Inventory;
using Planet.Service.ModalWindowsService;
using Planet.Service.Store;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.Game.HUD;
using Planet.View.Game.HUD.MediaShare;
using Planet.View.Shared.ToolButton;
using UnityEngine;
using Planet.Model.Entity;
using Planet.Ads;
using Planet.Controller.Game.DebugPanel;
using Planet.Controller.Audio;
using Planet.Service.UserInput;
using Planet.View.Game.HUD.Controls;
using Planet.Controller.Game.Windows.ListWindows.PlayersList;
using Planet.Controller.Game.HUD.ChatMessagesWindow;
using Planet.Model.Options;
using Planet.Controller.Shared.Options;
using Planet.Controller.Store;
using Planet.Controller.Entity;
using Uniject.Interface;

namespace Planet.Controller.Game.HUD
{
    /// <summary>
    /// Subclasses supply AllReadyFlags, StoreController, PlayersListWindowController and
    /// OptionsController, and may override the virtual hooks for game menu buttons, chat message
    /// clicks, toolbox window state, store closing and showing or closing the main views.
    /// </summary>
    public abstract class HUDController : IReleasable, IHUDController
    {
        private readonly IAudioController _audioController;
        private readonly IChatMessagesWindowController _chatMessagesWindowController;
        private readonly IControlsView _controlsView;
        private readonly IDebugPanelController _debugPanelController;
        protected readonly IAccount Account;
        protected readonly ISystemMessagesWindowController SystemMessagesWindowController;
        protected readonly IViewControllerFactory ViewControllerFactory;
        protected readonly IMediaShareController MediaShareController;
        protected readonly IOptions Options;
        protected readonly IPositionInfoController PositionInfoController;
        protected readonly IWindowsService WindowsService;
        protected ITopButtonsController TopButtonsController;
        protected IUserInputService UserInputService;
        protected readonly IViewStack ViewStack;

        protected readonly IDelayedStartLauncher DelayedStartLauncher;
        private readonly IAdsToolsController _adsToolsController;
        /// <summary>
        /// Direction of the last banner offset that SetOffset went through; RemoveOffset and
        /// ShowMainViews reuse it to reset the offset to zero on the same side.
        /// </summary>
        private AdsManager.OffsetDirection _lastOffsetDirection;
        /// <summary>
        /// True while the main views are shown: ShowMainViews sets it, CloseMainViews clears it,
        /// and ProcessEscapePressed can set it directly. Hide, escape handling, banner display and
        /// RemoveOffset do nothing while it is false.
        /// </summary>
        private bool _processEscapePress;

        protected readonly IPlayerController PlayerController;

        private IToolboxController _toolboxController;
        private bool _returnToPlayerList;

        #region Properties

        /// <summary>
        /// Combination of ReadyFlags bits the subclass waits for. HUDComponentOnReady,
        /// OptionsInitialize and ShowMainViews compare IsReadyFlags to it with ==, so the match
        /// needs exactly these bits, not a superset.
        /// </summary>
        protected abstract HUDController.ReadyFlags AllReadyFlags { get; }

        /// <summary>
        /// Banner offset currently applied, zero meaning none; SetOffset moves HUD parts only when
        /// a new value differs from it, and HUDComponentOnReady applies the banner configuration
        /// only while it is still zero.
        /// </summary>
        protected int LastOffset { get; set; }

        protected IGameMenuController GameMenuController { get; private set; }

        /// <summary>
        /// Bits collected from the sub-controllers' Ready handlers.
        /// </summary>
        protected HUDController.ReadyFlags IsReadyFlags { get; set; }

        /// <summary>
        /// Built fresh on every read, in this order: chat, position info, toolbox and media share
        /// areas, then any top button areas, then the ads tools area when that controller exists.
        /// It reads _toolboxController and TopButtonsController, so it must not be read after
        /// Release sets them to null.
        /// </summary>
        public virtual List<Rect> DeadAreas
        {
            get
            {
                List<Rect> deadAreas = new List<Rect>
                {                    
					_chatMessagesWindowController.DeadArea,
					PositionInfoController.DeadArea,
					_toolboxController.DeadArea,
					MediaShareController.DeadArea
				};
				if (TopButtonsController.DeadAreas != null)
				{
					deadAreas.AddRange(TopButtonsController.DeadAreas);
				}
			    if (_adsToolsController != null)
			    {
                    deadAreas.Add(_adsToolsController.DeadArea);
			    }
				return deadAreas;
            }
        }

        /// <summary>
        /// Filled by a subclass when it creates its options controller; Release adds it to the
        /// returned list only when non-null and then clears it.
        /// </summary>
        protected IOptionsController OptionsControllerBackingField;

        /// <summary>
        /// Filled by a subclass when it creates its store controller; Release releases and clears
        /// it the same way as the options field.
        /// </summary>
        protected IStoreController StoreControllerBackingField;

        #endregion

        #region Ctor

        /// <summary>
        /// Stores the dependencies, subscribes to the sub-controller and static AdsManager events,
        /// applies device-dependent scaling and, unless ad removal was purchased, creates the ads
        /// tools controller. Release removes the subscriptions made here, including those on static
        /// events.
        /// </summary>
        protected HUDController(IViewControllerFactory viewControllerFactory, IPositionInfoController positionInfoController, IUserInputService userInputService, ITopButtonsController topButtonsController, IToolboxController toolboxController, IChatMessagesWindowController chatMessagesWindowController, ISystemMessagesWindowController systemMessagesWindowController, IControlsView controlsView, IAccount account, IOptions options, IWindowsService windowsService, IDebugPanelController debugPanelController, IAudioController audioController,IMediaShareController mediaShareController, IStoreService storeService, IPlayerController playerController, IGameMenuController gameMenuController, IViewStack viewStack, IDelayedStartLauncher delayedStartLauncher)
        {
            Options = options;
            ViewStack = viewStack;
            DelayedStartLauncher = delayedStartLauncher;
            WindowsService = windowsService;
            _debugPanelController = debugPanelController;
            _audioController = audioController;
            MediaShareController = mediaShareController;
            PlayerController = playerController;
            ViewControllerFactory = viewControllerFactory;

            UserInputService = userInputService;
			PositionInfoController = positionInfoController;
            TopButtonsController = topButtonsController;

            TopButtonsController.DropDownStateChanged += TopButtonsControllerOnDropDownStateChanged;

            _toolboxController = toolboxController;

			_chatMessagesWindowController = chatMessagesWindowController;

            SystemMessagesWindowController = systemMessagesWindowController;

            Account = account;

			_controlsView = controlsView;

            GameMenuController = gameMenuController;

            PositionInfoController.SetCreativeModeEnabled(true);

			PositionInfoController.PositionBarClick += PositionInfoOnPositionBarClick;
            TopButtonsController.ButtonClick += TopButtonsViewOnButtonClick;
            TopButtonsController.DropDownItemClicked += TopButtonsControllerOnDropDownItemClicked;
            _toolboxController.WindowStateChanged += ToolboxControllerOnWindowStateChanged;
            _toolboxController.InventoryToolButtonClicked += ToolboxControllerOnInventoryToolButtonClicked;

			// On tablets, widthScale and heightScale go to the input service and
			// relativeResolutionScale to the toolbox; iOS changes all three, Android only the
			// height, and any other tablet platform still makes both calls with the neutral value
			// 1. Non-tablets scale only the top buttons instead.
			if (DeviceInfo.IsTablet)
			{
			    float widthScale = 1f;
                float heightScale = 1f;
                float relativeResolutionScale = 1f;
			    switch (DeviceInfo.Platform)
			    {
			        case DeviceInfo.PlatformType.iOS:
			            widthScale = 1.5f;
                        heightScale = 1.5f;
                        relativeResolutionScale = 1.6f;
			            break;
                    case DeviceInfo.PlatformType.Android:
                        heightScale = 1.5f;
			            break;
			    }
                toolboxController.SetScale(relativeResolutionScale);
                userInputService.SetScale(widthScale, heightScale);
			}
			else
			{
				topButtonsController.SetScale(1.3f);
			}

			// Each of these Ready handlers except the input service's sets its own bit in
			// IsReadyFlags and re-checks readiness; the input service's Ready only asks the
			// toolbox to calculate its hotbar size and then unsubscribes.
			_chatMessagesWindowController.Ready += ChatMessagesWindowControllerOnReady;
			_toolboxController.Ready += ToolboxControllerOnReady;
			PositionInfoController.Ready += PositionInfoControllerOnReady;
			MediaShareController.Ready += MediaShareControllerOnReady;
			UserInputService.Ready += UserInputServiceOnReady;
			TopButtonsController.Ready += TopButtonsControllerOnReady;
			
			UserInputService.UserInputStateChanged += UserInputServiceOnUserInputStateChanged;
			_chatMessagesWindowController.MessageClicked += ChatMessagesWindowControllerOnMessageClicked;
			_chatMessagesWindowController.ViewAreaShrunk += ChatMessagesWindowControllerOnViewAreaShrunk;
			
			MediaShareController.ActionPerformed += MediaShareControllerOnActionPerformed;
			MediaShareController.SetParent(controlsView.Widget.cachedTransform);

		    // _adsToolsController stays null when ad removal was purchased; DeadAreas and Release
		    // check for that null.
		    if (!storeService.RemoveAdsPurchased)
		    {
                _adsToolsController = this.ViewControllerFactory.CreateAdsToolsController();
		        _adsToolsController.Clicked += AdsToolsControllerOnClicked;
			    _adsToolsController.DeadAreaChanged += AdsToolsControllerOnDeadAreaChanged;
		    }
            
            // AdsManager raises these events statically, so the subscriptions keep this instance
            // referenced until Release removes them.
            AdsManager.BannerAdDisplayed += AdsManagerOnBannerAdDisplayed;
			AdsManager.BannerAdHid += AdsManagerOnBannerAdHid;
            AdsManager.BannerAdFailedToLoad += AdsManagerOnBannerAdFailedToLoad;
        }

        #endregion

        #region Events

        public event Action<string> ChatMessageSent;
        public event Action<bool> MainViewsStateChanged;
		public event Action<bool> StateChanged;
        public event Action<MediaShareAction> MediaShareActionPerformed;
        public event Action QuitMenuItemPressed;
		public event Action Ready;
		public event Action OptionsWindowClosed;
		public event Action<Vector2i> TeleportToChunk;
		public event Action<long> TeleportToPlayer;
		public event Action TeleportToSpawn;
		public event Action SuicidePlayer;
		public event Action<IToolButton> ToolButtonClicked;
		public event Action<bool> UserInputStateChanged;

		#endregion

		#region AddChatMessage

		public void AddChatMessage(long playerId, string name, string message)
		{
			_chatMessagesWindowController.Add(playerId, name, message);
		}

		#endregion

		#region AddSystemMessage

		/// <summary>
		/// Messages default to Warning severity when no type is given.
		/// </summary>
		public void AddSystemMessage(string message, SystemMessagesType messagesType = SystemMessagesType.Warning)
		{
            SystemMessagesWindowController.Add(message, messagesType);
		}

		#endregion

		/// <summary>
		/// Reverse of ShowMainViews. It drops the chat Resizing subscription so a later
		/// ShowMainViews adds exactly one, clears _processEscapePress so Hide and escape handling
		/// become no-ops, closes each main view and raises MainViewsStateChanged(false). The
		/// toolbox is not closed here; Close does that.
		/// </summary>
		protected virtual void CloseMainViews()
		{
		    _chatMessagesWindowController.Resizing -= ChatMessagesWindowControllerOnResizing;
			_processEscapePress = false;
			((IViewController)TopButtonsController).Close();
			PositionInfoController.Close();
			_chatMessagesWindowController.Close();
		    SystemMessagesWindowController.Close();
            _debugPanelController.Close();
            MediaShareController.Close();
			OnMainViewsStateChanged(false);
		}

		/// <summary>
		/// Runs only from Show(true), after ShowMainViews, because it reads on-screen positions of
		/// the top buttons background. It reapplies options, resets the toolbox and computes the
		/// chat window layout in NGUI units.
		/// </summary>
		private void Initialize()
		{
			OptionsInitialize();
			_toolboxController.Reset();
			// Half the NGUI screen width, floored; a width of 1334 gives 667.
			float x = (float)MathU.FloorToInt(Tools.Tools.NGUIScreenResolution.x * 0.5f);

			UISprite buttons = TopButtonsController.ChatButtonsBackground;

			// Screen y of the chat buttons background, scaled by NGUIScreenRatio, plus half the
			// background's height.
			float topMargin = buttons.anchorCamera.WorldToScreenPoint(buttons.transform.position).y * Tools.Tools.NGUIScreenRatio + buttons.height * 0.5f;

			// Width left after the controls widget and its right anchor offset; a 1334 screen with
			// a 300 wide widget anchored at -20 gives 1334 - 300 - 20 = 1014.
			int mapWidth = MathU.FloorToInt(Tools.Tools.NGUIScreenResolution.x - _controlsView.Widget.width - MathU.Abs(_controlsView.Widget.rightAnchor.absolute));
			// For example, a top margin of 660 with an 80 high background gives 580.
			int mapHeight = MathU.FloorToInt(topMargin - buttons.height);
			// Map height minus the joystick height divided by its local y scale, then divided by
			// the screen ratio and floored; 580 with a joystick of 200 at scale 2 and ratio 2
			// gives (580 - 100) / 2 = 240.
			int maxLineLen = MathU.FloorToInt((mapHeight - ((float)_controlsView.Joystick.Size.y / _controlsView.Joystick.Transform.LocalScale.y)) / Tools.Tools.NGUIScreenRatio);


			_chatMessagesWindowController.Initialize((int)x, MathU.CeilToInt(_controlsView.Joystick.Size.x), new Vector2((float)mapWidth, (float)mapHeight), maxLineLen, _controlsView.Joystick.Transform.Transform, buttons);
		}

	    private void OnHudControllerStateChanged(bool enable)
	    {
	        if (StateChanged != null)
	        {
                StateChanged(enable);
	        }
	    }

        /// <summary>
        /// Applies move pad visibility and split control mode from Options on every call. Left-hand
        /// mode is applied only once all parts are ready; ToolboxControllerOnReady applies it on
        /// its own when the toolbox becomes ready.
        /// </summary>
        private void OptionsInitialize()
		{
            UserInputService.SetJoystickVisibility(!Options.HideMovePad);
            UserInputService.SetSplitControlMode(Options.IsSplitControlMode);
            _controlsView.EnableCross(Options.IsSplitControlMode);
		    if (IsReadyFlags == AllReadyFlags)
		    {
                SetLeftHandMode();
		    }
        }

        /// <summary>
        /// Hides the HUD, tells the menu whether the account rents any chunks and subscribes to
        /// Closed before showing it; GameMenuControllerOnClosed removes the subscription.
        /// </summary>
        private void ShowGameMenu()
        {
            Hide();
            GameMenuController.Initialize(Account.RentedChunks.Count > 0);
            GameMenuController.Closed += GameMenuControllerOnClosed;
            ((IViewController)GameMenuController).ShowView();
        }

		/// <summary>
		/// A second call without CloseMainViews in between is logged and ignored, which also keeps
		/// the Resizing handler from being added twice.
		/// </summary>
		protected virtual void ShowMainViews()
		{
		    if (_processEscapePress)
		    {
                Logger.LogError("Invoke ShowMainViews twice!!!");
                return;
		    }
            _processEscapePress = true;
			PositionInfoController.ShowView();
			((IViewController)TopButtonsController).ShowView();
			_chatMessagesWindowController.ShowView();
		    SystemMessagesWindowController.ShowView();
            _debugPanelController.ShowView();
            MediaShareController.ShowView();
		    _chatMessagesWindowController.Resizing += ChatMessagesWindowControllerOnResizing;
            // The offset is touched only after all parts are ready. With an active banner
            // configuration its size and direction are used; otherwise the offset returns to 0 on
            // the last direction.
            if (IsReadyFlags == AllReadyFlags)
            {
				if(AdsManager.Enabled && AdsManager.BannerConfiguration != null)
				{
					SetOffset(AdsManager.BannerConfiguration.First, AdsManager.BannerConfiguration.Second);
				}
				else
				{
					SetOffset(0, _lastOffsetDirection);
				}
            }
            OnMainViewsStateChanged(true);
        }

		/// <summary>
		/// The Closed subscription is added before Show and removed in MapWindowControllerOnClosed;
		/// CurrentChunkPosition comes from the last UpdatePositionInfo call.
		/// </summary>
		private void ShowMapWindow()
		{
			Hide();
		    MapWindowController.Closed += MapWindowControllerOnClosed;
            MapWindowController.Show(CurrentChunkPosition, Common.Teleport);
        }

        /// <summary>
        /// With no argument the group is the enum's zero value; the Closed subscription is removed
        /// in OptionsControllerOnClosed unless only the skin list was closed.
        /// </summary>
        protected void ShowOptions(OptionsGroupType groupType = default(OptionsGroupType))
        {
            Hide();
            OptionsController.ShowAndSelectGroup(groupType, true);
            OptionsController.Closed += OptionsControllerOnClosed;
        }

		private void ShowPlayersListWindow()
		{
		    Hide();
            ((IViewController)PlayersListWindowController).ShowView();
            PlayersListWindowController.Closed += PlayersListWindowControllerOnClosed;
		}

		/// <summary>
		/// Toggle returns the new visibility, and the input service's chat dead area follows it;
		/// the chat size is reset after every toggle, and the new state is logged as an analytics
		/// event.
		/// </summary>
		private void ToggleChatMessageWindow()
		{
            bool state = _chatMessagesWindowController.Toggle();
			UserInputService.SetChatDeadAreaEnabled(state);
			_chatMessagesWindowController.ResetSize();

			Flurry.LogEventWithParameters(TopButtonsButtonType.ToggleChat.ToString(), new Dictionary<string, string> { { "state", state.ToString() } });
		}

		private void UserInputServiceOnUserInputStateChanged(bool state)
		{
			if(UserInputStateChanged != null)
			{
				UserInputStateChanged(state);
			}
		}

		/// <summary>
		/// A hidden banner removes the offset, the same as a banner that failed to load.
		/// </summary>
		private void AdsManagerOnBannerAdHid()
		{
			RemoveOffset();
		}

        private void AdsManagerOnBannerAdFailedToLoad()
        {
            RemoveOffset();
        }

		/// <summary>
		/// Acts only while the main views are shown; otherwise ShowMainViews applies the banner
		/// configuration later. bannerSize.Z is scaled by NGUIScreenRatio and rounded up, e.g. 90 *
		/// 1.5 = 135.
		/// </summary>
		private void AdsManagerOnBannerAdDisplayed(Vector2i bannerSize, Vector2i closeButtonPosition, AdsManager.OffsetDirection offsetDirection)
		{
			if (_processEscapePress)
			{
			    SetOffset(MathU.CeilToInt(bannerSize.Z * Tools.Tools.NGUIScreenRatio), offsetDirection);
                _adsToolsController.ShowCloseButton(closeButtonPosition);
			}
		}

        /// <summary>
        /// Clears the view stack, hides the HUD and opens the store on the ad-removal exchange,
        /// passing an item count read from the player's inventory; StoreControllerOnClosed restores
        /// the HUD.
        /// </summary>
        private void AdsToolsControllerOnClicked()
        {
            ViewStack.Clear();
            Hide();
            StoreController.Closed += StoreControllerOnClosed;
            StoreController.Show(ClientExchangeType.RemoveAds, PlayerController.InventoryController.GetItemCount(6000, 0, false));
        }

	    private void AdsToolsControllerOnDeadAreaChanged()
		{
            UpdateDeadArea(true);
		}

	    /// <summary>
	    /// Any action other than a plain Close is logged as a warning, but the HUD is shown again
	    /// in every case.
	    /// </summary>
	    protected virtual void StoreControllerOnClosed(StoreControllerActionType storeControllerActionType)
        {
            StoreController.Closed -= StoreControllerOnClosed;
            if (storeControllerActionType != StoreControllerActionType.Close)
            {
                Logger.LogWarning(string.Format("Such StoreControllerActionType {0}", storeControllerActionType));
            }
            Show();
        }

        public void ClearChatMessages()
		{
            _chatMessagesWindowController.ClearChat();
		}

		/// <summary>
		/// Separate from the private Initialize() that lays out the chat: this one binds the
		/// toolbox to the player's inventory and configures the system messages window.
		/// </summary>
		public virtual void Initialize(IInventoryPlayer inventory)
		{
			_toolboxController.Initialize(inventory);
            SystemMessagesWindowController.Initialize(2, 1, 5, UIWidget.Pivot.Center);
		}

        /// <summary>
        /// Returns early when no offset is applied and ads are disabled, and ignores a zero offset
        /// while ads are enabled. The ads background is updated on every call that gets past those
        /// checks, but HUD parts move only when the offset changes. Example: LastOffset 0, ads on,
        /// SetOffset(135, Top) stores 135 and moves position info and top buttons; after ads are
        /// turned off, SetOffset(0, Top) passes both checks and moves them back to 0.
        /// </summary>
        protected virtual void SetOffset(int offset, AdsManager.OffsetDirection offsetDirection)
        {
	        if (LastOffset == 0 && !AdsManager.Enabled)
	        {
                return;
            }
            if (offset == 0 && AdsManager.Enabled)
            {
				return;
            }

	        _adsToolsController.SetBackgroundState(offset, offsetDirection);
	        if (LastOffset == offset)
	        {
	            return;
	        }
	        LastOffset = offset;
	        // Top offsets move position info and the top buttons; bottom offsets move the toolbox
	        // and the input service. The chat is updated after either, and the direction is
	        // remembered for later resets.
	        switch (offsetDirection)
	        {
	            case AdsManager.OffsetDirection.Top:
                    IsReadyFlags ^= ReadyFlags.PositionInfo | ReadyFlags.TopButtons;
                    PositionInfoController.SetOffset(offset);
                    TopButtonsController.SetOffset(offset);
	                break;
                case AdsManager.OffsetDirection.Bottom:
                    IsReadyFlags ^= ReadyFlags.Toolbox;
                    _toolboxController.SetOffset(offset);
                    UserInputService.SetOffset(offset);
	                break;
	            default:
	                Logger.LogError(Logger.LogComponents.GUI, string.Format("Unsupported AdsManager.OffsetDirection.{0}!", offsetDirection));
	                break;
	        }
            IsReadyFlags ^= ReadyFlags.Chat;
            _chatMessagesWindowController.SetOffset();
	        _lastOffsetDirection = offsetDirection;
        }

	    /// <summary>
	    /// Acts only while the main views are shown: it resets the offset to zero on the last
	    /// direction and hides the banner close button.
	    /// </summary>
	    private void RemoveOffset()
		{
			if(_processEscapePress)
			{
                SetOffset(0, _lastOffsetDirection);
				_adsToolsController.HideCloseButton();
			}
		}

        /// <summary>
        /// Opens the game menu only while the main views are shown; Release removes it from
        /// UserInputService.EscapePressed.
        /// </summary>
        public void UserInputServiceOnEscapePressed()
        {
            if(_processEscapePress)
            {
                ShowGameMenu();
            }
        }

		/// <summary>
		/// A no-op when the main views are already closed, so opening one window from another does
		/// not close the HUD twice.
		/// </summary>
		protected void Hide()
		{
			if(!_processEscapePress)
			{
				return;
			}
            Close();
		}

        /// <summary>
        /// The HUD is restored before anything else. Only a Positive result with non-blank text is
        /// sent, prefixed with the color's hex string; null or whitespace-only text is dropped
        /// without an event.
        /// </summary>
        private void ChatInputWindowControllerOnClosed(WindowButtonType windowButtonType, string message, Color color)
        {
            ChatInputWindowController.Closed -= ChatInputWindowControllerOnClosed;
            Show();
            if (windowButtonType == WindowButtonType.Positive)
            {
                if (message == null || message.Trim() == string.Empty)
                {
                    return;
                }

                message = color.ToHex() + message;
                Flurry.LogEvent("ChatMessageSent");
                OnChatMessageSent(message);
            }
        }

        /// <summary>
        /// Empty hook that subclasses override to react to a click on a chat message.
        /// </summary>
        protected virtual void ChatMessagesWindowControllerOnMessageClicked(long playerId, string playerName)
        {
        }

        /// <summary>
        /// Ready handlers set their bit with OR, so a repeated Ready leaves the flags unchanged,
        /// then re-check whether every part is ready.
        /// </summary>
        private void ChatMessagesWindowControllerOnReady()
        {
            Logger.Log(Logger.LogComponents.GUI, "ChatMessagesWindowControllerOnReady");
			IsReadyFlags |= HUDController.ReadyFlags.Chat;
			HUDComponentOnReady();
		}

        /// <summary>
        /// Dead areas are recomputed first because the chat area has changed size; true shows the
        /// toolbox and debug panel, false hides them, and MainViewsStateChanged reports the same
        /// state.
        /// </summary>
        private void ChatMessagesWindowControllerOnResizing(bool state)
        {
            UserInputService.SetDeadAreas(DeadAreas);

            if(state)
            {
                _toolboxController.Show();
                _debugPanelController.ShowView();
            }
            else
            {
                _toolboxController.Close();
                _debugPanelController.Close();
            }
            OnMainViewsStateChanged(state);
        }

        /// <summary>
        /// Hides the chat by toggling it and syncs the top buttons drop-down to HideChat.
        /// </summary>
        private void ChatMessagesWindowControllerOnViewAreaShrunk()
	    {
	        ToggleChatMessageWindow();
            TopButtonsController.UpdateChatDropDown(TopButtonChatStatus.HideChat);
	    }

        /// <summary>
        /// Every ShowGameMenu adds a Closed subscription, so removing it here keeps handlers from
        /// piling up across menu openings.
        /// </summary>
        protected void GameMenuControllerOnClosed(GameMenuButtonType gameMenuButtonType)
        {
            GameMenuController.Closed -= GameMenuControllerOnClosed;
            Flurry.LogEventWithParameters("GameMenuView", new Dictionary<string, string> { { "button", gameMenuButtonType.ToString() } });
            ProcessGameMenuButtonPressed(gameMenuButtonType);
        }
 
        /// <summary>
        /// Back restores the HUD. Map, player list and options each open a window. Quit stops video
        /// recording before raising QuitMenuItemPressed, and neither Quit nor Suicide restores the
        /// HUD. Unknown buttons throw.
        /// </summary>
        protected virtual void ProcessGameMenuButtonPressed(GameMenuButtonType gameMenuButtonType)
        {
            switch (gameMenuButtonType)
            {
                case GameMenuButtonType.Back:
                    Show();
                    break;
                case GameMenuButtonType.Map:
                    ShowMapWindow();
                    break;
                case GameMenuButtonType.PlayerList:
                    ShowPlayersListWindow();
                    break;
                case GameMenuButtonType.Options:
                    ShowOptions(OptionsGroupType.Profile);
                    break;
                case GameMenuButtonType.Quit:
                    MediaShareController.StopRecording();
                    OnQuitMenuItemPressed();
                    break;
                case GameMenuButtonType.Suicide:
                    OnSuicidePlayer();
                    break;
                default:
                    throw new ArgumentOutOfRangeException("gameMenuButtonType");
            }
        }

        private void OnSuicidePlayer()
        {
            if(SuicidePlayer != null)
            {
                SuicidePlayer();
            }
        }

        /// <summary>
        /// When all parts are ready, dead areas go to the input service. If a banner configuration
        /// exists and no offset is applied yet, the offset is set instead of raising Ready;
        /// otherwise Ready is raised, once per readiness event that finds the flags complete.
        /// </summary>
        protected virtual void HUDComponentOnReady()
		{
			if(IsReadyFlags == AllReadyFlags)
			{
			    UserInputService.SetDeadAreas(DeadAreas);
                if (AdsManager.Enabled && AdsManager.BannerConfiguration != null && LastOffset == 0)
			    {
				    SetOffset(AdsManager.BannerConfiguration.First, AdsManager.BannerConfiguration.Second);
			    }
			    else
			    {
				    OnReady();
			    }
			}
		}

		/// <summary>
		/// Positive with a position teleports, or simply restores the HUD when the target is the
		/// current chunk. Positive without a position shows a teleport error whose closing reopens
		/// the map. Negative restores the HUD, and Neutral teleports to spawn. Any other button
		/// leaves the HUD hidden.
		/// </summary>
		private void MapWindowControllerOnClosed(WindowButtonType buttonType, Vector2i? position)
		{
		    MapWindowController.Closed -= MapWindowControllerOnClosed;
			switch (buttonType)
			{
				case WindowButtonType.Positive:
					if (position != null)
					{
						Hide();
						Flurry.LogEventWithParameters("TeleportToChunk", new Dictionary<string, string> { { "coordinates", position.Value.ToString("{0}-{1}") } });
						if(!position.Value.Equals(CurrentChunkPosition))
						{
							OnTeleportToChunk(position.Value);
						}
                        else
                        {
                            Show();
                        }
					}
					else
					{
						WindowsService.MessageWindowController.ShowTeleportErrorMessage();
						WindowsService.MessageWindowController.Closed += MessageWindowControllerOnClosed;
					}
					break;
				case WindowButtonType.Negative:
					Show();
					break;
				case WindowButtonType.Neutral:
					Hide();
					Flurry.LogEvent("TeleportToSpawn");
					OnTeleportToSpawn();
					break;
			}
		}

        private void MediaShareControllerOnActionPerformed(MediaShareAction mediaShareAction)
        {
            OnMediaShareActionPerformed(mediaShareAction);
        }

		private void MediaShareControllerOnReady()
		{
		    Logger.Log(Logger.LogComponents.GUI, "MediaShareControllerOnReady");
            IsReadyFlags |= HUDController.ReadyFlags.MediaShare;
            HUDComponentOnReady();
		}

		private void TopButtonsControllerOnReady()
		{
			Logger.Log(Logger.LogComponents.GUI, "TopButtonsControllerOnReady");
			IsReadyFlags |= HUDController.ReadyFlags.TopButtons;
			HUDComponentOnReady();
		}

        /// <summary>
        /// Removes its own subscription, then reopens the map with the button click sound,
        /// returning the player to chunk selection after the teleport error.
        /// </summary>
        private void MessageWindowControllerOnClosed()
        {
            WindowsService.MessageWindowController.Closed -= MessageWindowControllerOnClosed;
            PositionInfoOnPositionBarClick();
        }

		/// <summary>
		/// Closing only the skin list keeps the options window and its subscription. Otherwise the
		/// subscription is removed, OptionsWindowClosed is raised, the HUD is shown, and
		/// OptionsInitialize reapplies control options, including left-hand mode when all parts are
		/// ready.
		/// </summary>
		private void OptionsControllerOnClosed(bool skinListWasShown)
		{
            if(skinListWasShown)
            {
                return;
            }
            OptionsController.Closed -= OptionsControllerOnClosed;
            OnOptionsWindowClosed();
            UserInputService.SetJoystickVisibility(!Options.HideMovePad);
            Show();
            OptionsInitialize();
		}

        /// <summary>
        /// Positive raises TeleportToPlayer without restoring the HUD; Negative restores it, and
        /// any other button type throws.
        /// </summary>
        private void PlayersListWindowControllerOnClosed(WindowButtonType windowButtonType, long id)
        {
            PlayersListWindowController.Closed -= PlayersListWindowControllerOnClosed;
            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    Flurry.LogEvent("TeleportToPlayer");
                    OnTeleportToPlayer(id);
                    break;
                case WindowButtonType.Negative:
                    Show();
                    break;
				default:
					throw new ArgumentOutOfRangeException("windowButtonType");
            }
        }

        private void PositionInfoControllerOnReady()
        {
            Logger.Log(Logger.LogComponents.GUI, "PositionInfoControllerOnReady");
            IsReadyFlags |= HUDController.ReadyFlags.PositionInfo;
            HUDComponentOnReady();
        }

        /// <summary>
        /// CurrentChunkPosition is kept for the map window and its same-chunk check. The yaw is
        /// shown as a cardinal direction, and local and world positions are shown only in debug
        /// builds.
        /// </summary>
        public virtual void UpdatePositionInfo(float yaw, Vector2i chunkPosition, Vector3i localPosition, Vector3i worldPosition, ChunkRentStatus rentStatus)
		{
			CurrentChunkPosition = chunkPosition;

			PositionInfoController.Update(yaw.GetCardinalDirectionByRotation().ToString(), chunkPosition);

			if(Debug.isDebugBuild)
			{
				PositionInfoController.UpdateLocalAndWorldPosition(localPosition, worldPosition);
			}
		}

        /// <summary>
        /// Also used to reopen the map after the teleport error message closes.
        /// </summary>
        private void PositionInfoOnPositionBarClick()
        {
            _audioController.PlayButtonClick();
            ShowMapWindow();
        }

        private void SetLeftHandMode()
        {
            UserInputService.SetLeftHandMode(Options.IsLeftHandedMode);
            _toolboxController.SetLeftHandMode(Options.IsLeftHandedMode);
        }

        /// <summary>
        /// Positive raises TeleportToPlayer without restoring the HUD. Negative and Neutral go back
        /// to the player list or the HUD depending on _returnToPlayerList, which is reset after
        /// every close.
        /// </summary>
        protected void TeleportToPlayerWindowControllerOnClosed(WindowButtonType windowButtonType, long playerId)
        {
            TeleportToPlayerWindowController.Closed -= TeleportToPlayerWindowControllerOnClosed;
            switch (windowButtonType)
            {
                case WindowButtonType.Positive:
                    Flurry.LogEvent("TeleportToPlayer");
                    OnTeleportToPlayer(playerId);
                    break;
                case WindowButtonType.Negative:
                case WindowButtonType.Neutral:
                    if (_returnToPlayerList)
                    {
                        ShowPlayersListWindow();
                    }
                    else
                    {
                        Show();
                    }
                    break;
            }
            _returnToPlayerList = false;
        }

        private void ToolboxControllerOnInventoryToolButtonClicked(IToolButton toolButton)
        {
            OnToolButtonClicked(toolButton);
        }

        /// <summary>
        /// HotbarSize is captured before the readiness check. Left-hand mode is applied here
        /// directly because OptionsInitialize skips it until every part is ready.
        /// </summary>
        private void ToolboxControllerOnReady()
        {
            IsReadyFlags |= HUDController.ReadyFlags.Toolbox;
			HotbarSize = _toolboxController.HotbarSize;
            SetLeftHandMode();
            Logger.Log(Logger.LogComponents.GUI, string.Format("ToolboxControllerOnReady. HotbarSize = {0}", HotbarSize));
			HUDComponentOnReady();
		}

		/// <summary>
		/// An open toolbox window closes the main views, and a closed one shows them again;
		/// subclasses can override this.
		/// </summary>
		protected virtual void ToolboxControllerOnWindowStateChanged(bool state)
		{
			if(state)
			{
				CloseMainViews();
			}
			else
			{
				ShowMainViews();
			}
		}

		/// <summary>
		/// Show and Hide both toggle, so the resulting state comes from the chat window rather than
		/// the item; Clear empties the chat.
		/// </summary>
		private void TopButtonsControllerOnDropDownItemClicked(ChatButtonType chatButtonType)
		{
			switch (chatButtonType)
			{
				case ChatButtonType.Show:
				case ChatButtonType.Hide:
                    ToggleChatMessageWindow();
					break;
                case ChatButtonType.Clear:
					ClearChatMessages();
					break;
			}
		}

        /// <summary>
        /// Chat subscribes to the input window's Closed after showing it and then hides the HUD.
        /// ToggleChat does nothing here because the drop-down handles it. Store hides the HUD and
        /// then opens the store, or the profile options where the store is disabled. Unknown
        /// buttons throw.
        /// </summary>
        private void TopButtonsViewOnButtonClick(TopButtonsButtonType buttonType)
        {
            switch (buttonType)
            {
                case TopButtonsButtonType.Menu:
                    ShowGameMenu();
                    break;
                case TopButtonsButtonType.Chat:
                    ChatInputWindowController.ShowChatInput();
                    ChatInputWindowController.Closed += ChatInputWindowControllerOnClosed;
                    Hide();
                    break;
                case TopButtonsButtonType.ToggleChat:
                    break;
                case TopButtonsButtonType.Store:
                    Hide();
                    if (PlatformDependentConstants.StoreEnabled)
                    {
                        ShowStore();
                    }
                    else
                    {
                        ShowOptions(OptionsGroupType.Profile);
                    }
                    break;
				case TopButtonsButtonType.TeleportToPlayer:
					Flurry.LogEventWithParameters("PositionInfoView", new Dictionary<string, string>{{"click", "TeleportButton"}});
					ShowPlayersListWindow();
					break;
                default:
                    throw new ArgumentOutOfRangeException("buttonType");
            }
        }

        /// <summary>
        /// Does not hide the HUD itself, so callers call Hide first; StoreControllerOnClosed
        /// removes the subscription and shows the HUD again.
        /// </summary>
        protected void ShowStore()
        {
            StoreController.Closed += StoreControllerOnClosed;
            StoreController.Show(StoreType.Exchange, PlayerController.InventoryController.GetItemCount(6000, 0, false));
        }

        #region StaffControllers

		/// <summary>
		/// Each window controller is created on first access through the factory and reused after
		/// that.
		/// </summary>
		private IChatInputWindowController ChatInputWindowController
		{
			get{ return _chatInputWindowController ?? (_chatInputWindowController = ViewControllerFactory.CreateChatInputWindowController());}
		}

		private IMapWindowController MapWindowController
		{
			get{ return _mapWindowController ?? (_mapWindowController = ViewControllerFactory.CreateMapViewController());}
		}

        protected ITeleportToPlayerWindowController TeleportToPlayerWindowController
        {
            get { return _teleportToPlayerWindowController ?? (_teleportToPlayerWindowController = ViewControllerFactory.CreateTeleportToPlayerWindowController());}
        }

        #endregion

        #region Events launchers

	    /// <summary>
	    /// Removes its own subscription so the hotbar size is calculated once; Release removes it
	    /// again in case Ready never fired.
	    /// </summary>
	    private void UserInputServiceOnReady()
		{
			UserInputService.Ready -= UserInputServiceOnReady;
			_toolboxController.CalculateHotbarSize();
		}

		private void OnChatMessageSent(string message)
		{
			// Copying the delegate to a local before the null check keeps a subscriber that leaves
			// between the check and the call from causing a null invocation; the other launchers
			// below use the same pattern or a direct check.
			Action<string> handler = ChatMessageSent;
			if (handler != null) handler(message);
		}

        protected void OnMainViewsStateChanged(bool state)
        {
            Action<bool> handler = MainViewsStateChanged;
            if (handler != null) handler(state);
        }
        
        private void OnMediaShareActionPerformed(MediaShareAction obj)
        {
            Action<MediaShareAction> handler = MediaShareActionPerformed;
            if (handler != null) handler(obj);
        }

		private void OnQuitMenuItemPressed()
		{
            Action handler = QuitMenuItemPressed;
            if (handler != null) handler();
		}

        protected void OnReady()
        {
            Action handler = Ready;
            if (handler != null) handler();
        }

        public void UpdateHotBar(int slot, bool selectSlot = true)
        {
            _toolboxController.UpdateHotBar(slot, selectSlot);
        }

		private void OnOptionsWindowClosed()
		{
			Action handler = OptionsWindowClosed;
			if (handler != null) handler();
		}

        protected void OnTeleportToChunk(Vector2i chunkPos)
        {
            if (TeleportToChunk != null)
            {
                TeleportToChunk(chunkPos);
            }
        }

        private void OnTeleportToPlayer(long playerId)
        {
            if (TeleportToPlayer != null)
            {
                TeleportToPlayer(playerId);
            }
        }

        private void OnTeleportToSpawn()
        {
            if (TeleportToSpawn != null)
            {
                TeleportToSpawn();
            }
        }

        private void OnToolButtonClicked(IToolButton toolButton)
        {
            Action<IToolButton> handler = ToolButtonClicked;
            if (handler != null) handler(toolButton);
        }

        /// <summary>
        /// true applies the dead areas at once. false schedules the update through
        /// DelayedStartLauncher with the arguments 50 and true; the lambda reads DeadAreas when it
        /// runs, not when it is scheduled. Release calls StopAll, which cancels pending updates.
        /// </summary>
        protected void UpdateDeadArea(bool state)
        {
			if(state)
			{
                UserInputService.SetDeadAreas(DeadAreas);
			}
			else
			{
                DelayedStartLauncher.PerformAction(() => UserInputService.SetDeadAreas(DeadAreas), 50, true);
			}

        }

        #endregion

		#region Virtual methods imlementations

        protected abstract IStoreController StoreController { get; }
	    protected abstract IPlayersListWindowController PlayersListWindowController { get; }
        protected abstract IOptionsController OptionsController { get; }

	    /// <summary>
	    /// Stops delayed actions first so a pending dead-area update cannot run after
	    /// UserInputService is set to null. It then removes the static and instance subscriptions
	    /// and clears every public event. It returns the sub-controllers, plus any options or store
	    /// controller, for the caller to release. The instance cannot be shown again afterwards.
	    /// </summary>
	    public virtual IList<IReleasable> Release()
        {
            DelayedStartLauncher.StopAll();
            _controlsView.IsSneakMode = false;
			AdsManager.BannerAdDisplayed -= AdsManagerOnBannerAdDisplayed;
			AdsManager.BannerAdHid -= AdsManagerOnBannerAdHid;
            AdsManager.BannerAdFailedToLoad -= AdsManagerOnBannerAdFailedToLoad;
            PositionInfoController.PositionBarClick -= PositionInfoOnPositionBarClick;
            TopButtonsController.ButtonClick -= TopButtonsViewOnButtonClick;
            TopButtonsController.DropDownItemClicked -= TopButtonsControllerOnDropDownItemClicked;
            _chatMessagesWindowController.MessageClicked -= ChatMessagesWindowControllerOnMessageClicked;
            UserInputService.Ready -= UserInputServiceOnReady;
            UserInputService.EscapePressed -= UserInputServiceOnEscapePressed;
            UserInputService.UserInputStateChanged -= UserInputServiceOnUserInputStateChanged;
            _chatMessagesWindowController.ViewAreaShrunk -= ChatMessagesWindowControllerOnViewAreaShrunk;
			_chatMessagesWindowController.Ready -= ChatMessagesWindowControllerOnReady;
			PositionInfoController.Ready -= PositionInfoControllerOnReady;
			MediaShareController.Ready -= MediaShareControllerOnReady;
			MediaShareController.ActionPerformed -= MediaShareControllerOnActionPerformed;
			TopButtonsController.Ready -= TopButtonsControllerOnReady;
            if (_adsToolsController != null)
            {
                _adsToolsController.Clicked -= AdsToolsControllerOnClicked;
                _adsToolsController.DeadAreaChanged -= AdsToolsControllerOnDeadAreaChanged;
			}
            ChatMessageSent = null;
            MainViewsStateChanged = null;
            QuitMenuItemPressed = null;
			Ready = null;
			TeleportToSpawn = null;
			TeleportToChunk = null;
			TeleportToPlayer = null;
			ToolButtonClicked = null;
		    StateChanged = null;
            MediaShareActionPerformed = null;
            SuicidePlayer = null;
            UserInputStateChanged = null;
		    // Direct casts throw InvalidCastException if any of these controllers does not
		    // implement IReleasable.
		    List<IReleasable> releasables = new List<IReleasable>
		    {
		        (IReleasable)_toolboxController,
                (IReleasable)UserInputService,
                (IReleasable)GameMenuController,
                (IReleasable)TopButtonsController
		    };
            if (OptionsControllerBackingField != null)
            {
                releasables.Add((IReleasable)OptionsControllerBackingField);
                OptionsControllerBackingField = null;
            }
            if (StoreControllerBackingField != null)
            {
                releasables.Add((IReleasable)StoreControllerBackingField);
                StoreControllerBackingField = null;
            }
            TopButtonsController = null;
            _toolboxController = null;
            GameMenuController = null;
            UserInputService = null;
		    return releasables;
		}

        /// <summary>
        /// With initialize, the chat toggle and drop-down are synced before the views appear, and
        /// the layout runs after them because it reads on-screen positions. Later shows request the
        /// banner ad instead. The toolbox is shown last, then StateChanged(true) is raised.
        /// </summary>
        public void Show(bool initialize = false)
		{
            if (initialize)
            {
				_chatMessagesWindowController.SetToggleState();
				TopButtonsController.UpdateChatDropDown(TopButtonChatStatus.ShowChat);
            }
            ShowMainViews();
	        if (initialize)
	        {
		        Initialize();
	        }
	        else
	        {
				AdsManager.ShowBannerAd(string.Empty);
	        }
            _toolboxController.Show();
		    OnHudControllerStateChanged(true);
		}

		public void ResetVideoRecording()
        {
            MediaShareController.ResetVideoRecording();
        }

		
        public void EnableRecordingVideo()
		{
			MediaShareController.EnableRecordingVideo();
		}

        #endregion

        private void TopButtonsControllerOnDropDownStateChanged(bool state)
        {
            UpdateDeadArea(state);
        }

        /// <summary>
        /// Raises StateChanged(false) before closing, then closes the toolbox and the main views;
        /// this is the call Hide makes.
        /// </summary>
        public void Close()
        {
            OnHudControllerStateChanged(false);
            _toolboxController.Close();
            CloseMainViews();
        }

        /// <summary>
        /// Lets the owner set the shown flag directly, which affects Hide, escape handling and the
        /// banner handlers; inventory opening is blocked while the value is false.
        /// </summary>
        public void ProcessEscapePressed(bool value)
        {
            _processEscapePress = value;
            _toolboxController.BlockInventoryShow(!value);
        }

        private IChatInputWindowController _chatInputWindowController;
        private IMapWindowController _mapWindowController;
        private ITeleportToPlayerWindowController _teleportToPlayerWindowController;

        public int HotbarSize { get; private set; }

        /// <summary>
        /// Set by UpdatePositionInfo and read by the map window and its same-chunk check.
        /// </summary>
        public Vector2i CurrentChunkPosition { get; set; }

        /// <summary>
        /// One bit per HUD part, ORed in by the Ready handlers and compared against AllReadyFlags;
        /// for example, PositionInfo | Chat | Toolbox | MediaShare | TopButtons = 1 + 4 + 8 + 16 +
        /// 32 = 0x3D.
        /// </summary>
        [Flags]
        protected enum ReadyFlags
        {
            /// <summary>
            /// No one is ready
            /// </summary>
            None = 0,

            PositionInfo = 0x00000001,
            Chat = 0x00000004,
            Toolbox = 0x00000008,
			MediaShare = 0x00000010,
			TopButtons = 0x00000020,
            TTL = 0x00000040
        }
    }
}
