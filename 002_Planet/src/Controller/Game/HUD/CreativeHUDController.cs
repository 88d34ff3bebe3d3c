/*
 * Extends the shared HUD with creative-mode chunk renting. It adds a TTL drop-down, a rent-chunk
 * window, a rented-chunks list and on-screen notifications, and it tints HUD elements by the rent
 * status of the current chunk. Window close callbacks decide whether the HUD reappears, usually
 * only when the view stack is empty. Every rent request stores a pending analytics action and
 * raises RentChunksClicked. The owner must later call ProcessRentChunkSucceededEvent, which runs
 * that action once and clears it. Release undoes the event wiring and hands the TTL controller
 * back for release.
 */
using System.Collections.Generic;
using System.Linq;
using Planet.Ads;
using Planet.Controller.BuyChunk;
using Planet.Controller.Entity;
using Planet.Controller.Game.GameMenu;
using Planet.Controller.Game.Windows.ListWindows.PlayersList;
using Planet.Controller.Game.Windows.ListWindows.RentedChunksListWindow;
using Planet.Controller.Shared.Options;
using Planet.Controller.Store;
using Planet.Enums.View;
using Planet.Service.EntityPool;
using Planet.Service.ModalWindowsService;
using Planet.Service.UserInput;
using Planet.Tools;
using Planet.View;
using Uniject.Interface;
using UnityEngine;
using Logger = Planet.Tools.Logger;
using Object = System.Object;
using Planet.Controller.Game.HUD.ChatMessagesWindow;
using Planet.Controller.Game.HUD.Notifications;
using Planet.Controller.Game.HUD.PositionInfo;
using Planet.Controller.Game.HUD.SystemMessagesWindow;
using Planet.Controller.Game.HUD.TopButtons;
using Planet.Controller.Game.HUD.TTL;
using Planet.Controller.Game.Toolbox;
using Planet.Model;
using Planet.Model.Entity;
using Planet.Model.Inventory;
using Planet.Model.Options;
using Planet.Tools.Map;
using Planet.Tools.NGUIExtensions;
using Assets.Scripts.Tools.NGUIExtensions;
using Planet.Service.Store;
using Planet.View.Game.HUD;
using Planet.View.Game.HUD.Controls;
using Planet.Controller.Game.DebugPanel;
using Planet.Controller.Audio;
using Planet.Controller.Game.HUD.MediaShare;

namespace Planet.Controller.Game.HUD
{
    public class CreativeHUDController : HUDController, ICreativeHUDController
    {
        /// <summary>
        /// Mode key passed to the view controller factory so that the store, options and players
        /// list are created in their creative variants.
        /// </summary>
        private const string CreativeMode = "creative";
        private readonly Color _availableColor = new Color32(255, 255, 255, 255);
        private readonly Color _rentedByCurrentPlayerColor = new Color32(70, 200, 90, 255);
        private readonly Color _rentedByOtherPlayerColor = new Color32(150, 60, 60, 255);
        /// <summary>
        /// Chunks rented by other players and spawn-zone chunks share the same tint.
        /// </summary>
        private readonly Color _spawnZoneColor = new Color32(150, 60, 60, 255);
        private readonly ICreativeEntityPoolService _entityPoolService;
        private readonly ICreativeToolboxController _toolboxController;
        private IPlayersListWindowController _playersListWindowController;
        private readonly IRentChunkController _rentChunkController;
        private readonly IRentedChunksListWindowController _rentedChunksListWindowController;
        private readonly INotificationsController _notificationsController;
        private ITTLController _ttlController;

        /// <summary>
        /// The casts to ICreativeToolboxController and ICreativeEntityPoolService throw
        /// InvalidCastException if the injected objects do not implement those interfaces. Event
        /// subscriptions made here are removed in Release.
        /// </summary>
        public CreativeHUDController(IViewControllerFactory viewControllerFactory, IPositionInfoController positionInfoController, IUserInputService userInputService, ICreativeTopButtonsController topButtonsController,
            IToolboxController toolboxController, IChatMessagesWindowController chatMessagesWindowController, ISystemMessagesWindowController systemMessagesWindowController, IControlsView controlsView, 
            IEntityPoolService entityPoolService, IAccount account, IOptions options, ITTLController ttlController, IWindowsService windowsService, IDebugPanelController debugPanelController, 
            IAudioController audioController, IMediaShareController mediaShareController, IStoreService storeService, IPlayerController playerController, IGameMenuController gameMenuController, IDelayedStartLauncher delayedStartLauncher,
            IRentChunkController rentChunkController, IRentedChunksListWindowController rentedChunksListWindowController, INotificationsController notificationsController, IViewStack viewStack, 
            ISetupProtocolSettings setupProtocolSettings)
            : base(viewControllerFactory, positionInfoController, userInputService, topButtonsController, toolboxController, chatMessagesWindowController, systemMessagesWindowController, controlsView, 
                   account, options, windowsService, debugPanelController, audioController, mediaShareController, storeService, playerController, gameMenuController, viewStack, delayedStartLauncher)
        {
            _setupProtocolSettings = setupProtocolSettings;
            _toolboxController = (ICreativeToolboxController)toolboxController;
            _entityPoolService = (ICreativeEntityPoolService)entityPoolService;
            _rentChunkController = rentChunkController;
            _rentChunkController.RentChunksClicked += RentChunkControllerOnRentChunksClicked;
            _rentChunkController.ChunkListButtonClicked += RentChunkControllerOnChunkListButtonClicked;
            _rentChunkController.GotoStoreSelected += RentChunkControllerOnGotoStoreSelected;
            _rentedChunksListWindowController = rentedChunksListWindowController;
            _notificationsController = notificationsController;
            
            _ttlController = ttlController;
            _ttlController.DropDownItemClicked += TtlControllerOnDropDownItemClicked;
            _ttlController.DropDownStateChange += TtlControllerOnDropDownStateChange;
            _ttlController.Ready += TtlControllerOnReady;
            
            // Notifications are anchored relative to the top-button chat toggle widget, the media
            // share widget and the joystick transform.
            _notificationsController.Initialize(new AnchorAdvanced(
                        topButtonsController.ToggleChatButtonsWidget,
                        mediaShareController.Widget,
                        controlsView.Joystick.Transform.Transform,
                        topButtonsController.ToggleChatButtonsWidget,
                        NGUIExtensions.AnchorRelative.RightLeftTopBottom));
        }

        public event System.Action<int, List<Vector2i>> RentChunksClicked;
        public event System.Action RentChunkDisplayed;
        public event System.Action<Vector2i, string> RentedChunkTitleChanged;
        public event System.Action<List<Vector2i>> RemoveChunkRent;
        public event System.Action<bool> HighlightChunkClicked;

        private void TtlControllerOnDropDownStateChange(bool state)
        {
            UpdateDeadArea(state);
        }

        private void TtlControllerOnReady()
        {
            Logger.Log(Logger.LogComponents.GUI, "TtlControllerOnReady");
            // Sets the TTL ready bit and then reports readiness through HUDComponentOnReady.
            IsReadyFlags |= ReadyFlags.TTL;
            HUDComponentOnReady();
        }

        public void UpdateMyChunksDropDown(RentedChunksHighlightStatus rentedChunksHighlightStatus)
        {
            _ttlController.UpdateMyChunksDropDown(rentedChunksHighlightStatus);
        }

        public void EnableManualHighlighting(bool enable)
        {
            _ttlController.EnableManualHighlighting(enable);
        }

        /// <summary>
        /// Six component bits make up full readiness, and TTL is one of them; TtlControllerOnReady
        /// sets that bit.
        /// </summary>
        protected override ReadyFlags AllReadyFlags
        {
            get
            {
                return ReadyFlags.PositionInfo | ReadyFlags.Chat | ReadyFlags.Toolbox | ReadyFlags.MediaShare | ReadyFlags.TopButtons | ReadyFlags.TTL;
            }
        }

        public override List<Rect> DeadAreas
        {
            get
            {
                var deadList = base.DeadAreas;
                // The TTL drop-down's area is appended to the areas reported by the base class.
                deadList.Add(_ttlController.DeadArea);
                return deadList;
            }
        }

        /// <summary>
        /// Maps each TTL drop-down button to an action. Values that are not listed do nothing.
        /// </summary>
        private void TtlControllerOnDropDownItemClicked(RentChunkButtonType buttonType)
        {
            switch (buttonType)
            {
                case RentChunkButtonType.HighlightMyChunks:
                    OnHighlightChunkClicked(true);
                    break;
                case RentChunkButtonType.HideHighlightingMyChunks:
                    OnHighlightChunkClicked(false);
                    break;
                case RentChunkButtonType.RentChunk:
                    ShowRentChunkWindow();
                    break;
                case RentChunkButtonType.ChunkList:
                    ShowChunkListWindow();
                    break;
                case RentChunkButtonType.AutohideMyChunks:
                    ShowOptions(OptionsGroupType.RentChunk);
                    break;
            }
        }
        
        private void OnHighlightChunkClicked(bool enableHighlighting)
        {
            if (HighlightChunkClicked != null)
                HighlightChunkClicked(enableHighlighting);
        }

        private void OnRemoveChunkRent(List<Vector2i> chunkPositions)
        {
            var handler = RemoveChunkRent;
            if (handler != null) 
                handler(chunkPositions);
        }

        private void RentChunkControllerOnChunkListButtonClicked()
        {
            ShowChunkListWindow();
        }

        /// <summary>
        /// Renewing only the chunks picked in the list window. The stored closure captures that
        /// list and the day count, and it runs only after ProcessRentChunkSucceededEvent.
        /// </summary>
        private void OnRenewChunkRent(List<Vector2i> vector2I, int days)
        {
            _flurryLogRentChunkInfo = () => FlurryLogRentChunkInfo(vector2I, days);
            var handler = RentChunksClicked;
            if (handler != null) handler(days, vector2I);
        }

        private void OnRentAllClicked(int days)
        {
            // The closure reads Account.RentedChunks when it runs, which happens after the rent
            // succeeds, not at the moment of the click.
            _flurryLogRentChunkInfo = () => FlurryLogRentChunkInfo(days);
            var handler = RentChunksClicked;
            // The request covers the positions of every chunk the account has rented.
            if (handler != null) handler(days, Account.RentedChunks.Select(x => x.Position).ToList());
        }

        private void RentChunkControllerOnRentChunksClicked(int days, List<Vector2i> chunkPosition)
        {
            // Any later request replaces this pending closure, so only the most recent request is
            // logged on success.
            _flurryLogRentChunkInfo = () => FlurryLogRentChunkInfo(chunkPosition, days);
            var handler = RentChunksClicked;
            if (handler != null) handler(days, chunkPosition);
        }

        protected override void CloseMainViews()
        {
            base.CloseMainViews();
            _ttlController.Close();
        }

        protected override void ShowMainViews()
        {
            base.ShowMainViews();
            _ttlController.ShowView();

        }

        private void RentChunkControllerOnGotoStoreSelected(long finalPrice)
        {
            StoreController.Show(finalPrice);
        }

        /// <summary>
        /// On Close, if views are still stacked the handler stays subscribed and returns. Otherwise
        /// it unsubscribes and shows the HUD. ShowRentChunk reopens the rent window with the
        /// earlier chunk selection restored. Any other value throws.
        /// </summary>
        protected override void StoreControllerOnClosed(StoreControllerActionType storeControllerActionType)
        {
            switch (storeControllerActionType)
            {
                case StoreControllerActionType.Close:
                    if (ViewStack.Count > 0) return;
                    StoreController.Closed -= StoreControllerOnClosed;
                    Show();
                    break;
                case StoreControllerActionType.ShowRentChunk:
                    ShowRentChunkWindow(restoreSelectedChunks: true);
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("storeControllerActionType", storeControllerActionType, null);
            }
        }

        protected override void ChatMessagesWindowControllerOnMessageClicked(long playerId, string playerName)
        {
            // Clicking your own message does nothing.
            if (playerId == Account.PlayerId) return;
            // An enemy found in the pool supplies full info and its chunk position. Otherwise the
            // teleport window gets only the id and the parsed name.
            if (_entityPoolService.EnemyPool.ContainsKey(playerId))
            {
                IEnemy enemy = _entityPoolService.EnemyPool[playerId].Enemy;
                TeleportToPlayerWindowController.Show(new Couple<Model.Network.Multiplayer.EnemyInfo, Vector2i>(enemy.Info, enemy.ChunkPosition));
            }
            else
            {
                TeleportToPlayerWindowController.Show(playerId, playerName);
            }
            TeleportToPlayerWindowController.Closed += TeleportToPlayerWindowControllerOnClosed;
            Hide();
        }

        protected override void ProcessGameMenuButtonPressed(GameMenuButtonType gameMenuButtonType)
        {
            switch (gameMenuButtonType)
            {
                case GameMenuButtonType.ChunkList:
                    ShowChunkListWindow();
                    break;
                case GameMenuButtonType.RentChunk:
                    ShowRentChunkWindow();
                    break;
                default:
                    base.ProcessGameMenuButtonPressed(gameMenuButtonType);
                    break;
            }
        }

        private void ShowChunkListWindow()
        {
            // The HUD is hidden before the list opens at the player's current chunk.
            Hide();
            _rentedChunksListWindowController.Show(PlayerController.ChunkPosition);
            _rentedChunksListWindowController.Closed += RentedChunksListWindowControllerOnClosed;
        }

        /// <summary>
        /// Close shows the HUD only when no view is stacked. SetChunkTitle and TeleportToChunk read
        /// chunkPositions[0], so they need at least one position. Any value that is not listed
        /// throws.
        /// </summary>
        private void RentedChunksListWindowControllerOnClosed(RentedChunksListWindowActionType rentedChunksListWindowActionType, List<Vector2i> chunkPositions, int days, string title)
        {
            switch (rentedChunksListWindowActionType)
            {
                case RentedChunksListWindowActionType.Close:
                    if (ViewStack.Count == 0) Show();
                    return;
                case RentedChunksListWindowActionType.RenewChunkRent:
                    OnRenewChunkRent(chunkPositions, days);
                    return;
                case RentedChunksListWindowActionType.RentAllClicked:
                    OnRentAllClicked(days);
                    return;
                case RentedChunksListWindowActionType.SetChunkTitle:
                    OnRentedChunkTitleChanged(chunkPositions[0], title);
                    break;
                case RentedChunksListWindowActionType.TeleportToChunk:
                    // Teleporting first empties the view stack. If the target is the chunk already
                    // occupied, the HUD is shown and no teleport is raised.
                    if (ViewStack.Count > 0)
                        ViewStack.Clear();
                    if (chunkPositions[0].Equals(CurrentChunkPosition))
                        Show();
                    else
                        OnTeleportToChunk(chunkPositions[0]);
                    break;
                case RentedChunksListWindowActionType.RemoveChunkRent:
                    OnRemoveChunkRent(chunkPositions);
                    break;
                case RentedChunksListWindowActionType.RentChunkClicked:
                    ShowRentChunkWindow();
                    break;
                case RentedChunksListWindowActionType.GoToStore:
                    // Store amount is price × chunk count × days. For example, a price of 10 with
                    // 3 chunks for 7 days gives 210.
                    StoreController.Show(_setupProtocolSettings.ChunkRentPrice * chunkPositions.Count * days);
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException("rentedChunksListWindowActionType", rentedChunksListWindowActionType, null);
            }
        }

        public void ShowRentChunkWindow(bool restoreSelectedChunks = false)
        {
            // The HUD is hidden only when nothing is stacked; otherwise the view above it is
            // already covering it.
            if (ViewStack.Count == 0)
                Hide();

            // RentChunkDisplayed is raised before the window opens at the current chunk and player
            // yaw.
            OnRentChunkDisplayed();

            _rentChunkController.Show(CurrentChunkPosition, PlayerController.GetCurrentRotationY(), restoreSelectedChunks);
            _rentChunkController.Closed += RentChunkControllerOnClosed;
        }

        private void RentChunkControllerOnClosed()
        {

            // While other views remain stacked, the HUD stays hidden and input stays as it is.
            // Otherwise the HUD returns and user input is re-enabled.
            if (ViewStack.Count > 0) return;
            Show();
            UserInputService.Enable();
        }

        protected override IStoreController StoreController
        {
            get
            {
                // Created lazily on first access, in creative mode, and cached in the base backing
                // field.
                return StoreControllerBackingField ??
                       (StoreControllerBackingField = ViewControllerFactory.CreateStoreController(CreativeMode));
            }
        }

        protected override IOptionsController OptionsController
        {
            get
            {
                return OptionsControllerBackingField ??
                       (OptionsControllerBackingField = ViewControllerFactory.CreateOptionsController(CreativeMode));
            }
        }

        protected override IPlayersListWindowController PlayersListWindowController
        {
            get
            {
                // Cached in this class's own field, unlike the store and options controllers.
                return _playersListWindowController ??
                       (_playersListWindowController = ViewControllerFactory.CreatePlayersListViewController(CreativeMode));
            }
        }

        public void ShowNotification(string message)
        {
            _notificationsController.Show(message);
        }

        public override void Initialize(IInventoryPlayer inventory)
        {
            base.Initialize(inventory);
            // After base initialization the toolbox block-name offset and the system message
            // offset are both set to 0.
            _toolboxController.SetBlockNameVerticalOffset(0);
            
            SystemMessagesWindowController.SetVerticalOffset(0);

            // Expired chunks take precedence over chunks expiring soon. Either case hides the HUD
            // and shows a dialog. With neither, the method returns before subscribing to the
            // dialog's Closed event.
            if (Account.HasExpiredChunks)
            {
                Hide();
                WindowsService.DialogWindowController.ShowExpiredChunksDialog();
            }
            else if (Account.HasChunksExpiringSoon)
            {
                Hide();
                WindowsService.DialogWindowController.ShowChunksWillExpireSoonDialog();
            }
            else return;

            WindowsService.DialogWindowController.Closed += ExpiredChunksDialogOnClosed;
        }

        protected override void SetOffset(int offset, AdsManager.OffsetDirection offsetDirection)
        {
            // Skipped when ads are disabled and no offset was applied before, and also when ads
            // are enabled but the new offset is 0.
            if (LastOffset == 0 && !AdsManager.Enabled) return;
            if (offset == 0 && AdsManager.Enabled) return;

            // Only a changed top offset moves the TTL panel. The XOR flips the TTL ready bit, and
            // TtlControllerOnReady sets it again with |=.
            if (offsetDirection == AdsManager.OffsetDirection.Top && LastOffset != offset)
            {
                IsReadyFlags ^= ReadyFlags.TTL;
                _ttlController.SetOffset(offset);
            }
            
            base.SetOffset(offset, offsetDirection);
        }

        private void ExpiredChunksDialogOnClosed(WindowButtonType windowButtonType)
        {
            // Unsubscribes first, so one dialog close is handled once. The positive button opens
            // the chunk list, and any other button shows the HUD.
            WindowsService.DialogWindowController.Closed -= ExpiredChunksDialogOnClosed;
            if (windowButtonType == WindowButtonType.Positive)
                ShowChunkListWindow();
            else
                Show();
        }

        public override void UpdatePositionInfo(float yaw, Vector2i chunkPosition, Vector3i localPosition, Vector3i worldPosition, ChunkRentStatus rentStatus)
        {
            base.UpdatePositionInfo(yaw, chunkPosition, localPosition, worldPosition, rentStatus);

            // After the base update, HUD elements are tinted by the rent status of the chunk.
            var hudColor = GetRentabilityHudColor(rentStatus);
            UpdateHudColor(hudColor);
        }

        private void UpdateHudColor(Color color)
        {
            PositionInfoController.UpdateHudColors(color);
            TopButtonsController.UpdateHudColors(color);
            _toolboxController.SetColor(color);
            _ttlController.UpdateHudColors(color);
        }

        private Color GetRentabilityHudColor(ChunkRentStatus rentStatus)
        {
            switch (rentStatus)
            {
                case ChunkRentStatus.AvailableForRent:
                    return _availableColor;
                case ChunkRentStatus.RentedByCurrentPlayer:
                    return _rentedByCurrentPlayerColor;
                case ChunkRentStatus.RentedByOtherPlayer:
                    return _rentedByOtherPlayerColor;
                case ChunkRentStatus.SpawnZone:
                    return _spawnZoneColor;
                default:
                    // Unlisted statuses fall back to the available (white) color.
                    return _availableColor;
            }
        }

        /// <summary>
        /// Pending analytics action for the last rent request. It is null when no request is
        /// pending or after it has been consumed.
        /// </summary>
        private System.Action _flurryLogRentChunkInfo;
        private readonly ISetupProtocolSettings _setupProtocolSettings;

        public void ProcessRentChunkSucceededEvent()
        {
            // The price legend is refreshed even when no analytics action is pending.
            _rentChunkController.UpdateRentPriceLegend();
            if (_flurryLogRentChunkInfo == null)
            {
                Logger.LogWarning("_flurryLogRentChunkInfo is null!");
                return;
            }
            _flurryLogRentChunkInfo();
            // Cleared after running so that one success is logged exactly once.
            _flurryLogRentChunkInfo = null;
        }

        public void RefreshChunkRentability(Vector2i chunkPosition)
        {
            _rentChunkController.RefreshChunkRentability(chunkPosition);
        }

        protected virtual void OnRentChunkDisplayed()
        {
            var handler = RentChunkDisplayed;
            if (handler != null) handler();
        }

        public override IList<IReleasable> Release()
        {
            // The HUD tint is reset to white before the event handlers are detached.
            UpdateHudColor(Color.white);
            _rentChunkController.RentChunksClicked -= RentChunkControllerOnRentChunksClicked;
            _rentChunkController.ChunkListButtonClicked -= RentChunkControllerOnChunkListButtonClicked;
            _ttlController.DropDownItemClicked -= TtlControllerOnDropDownItemClicked;
            _ttlController.DropDownStateChange -= TtlControllerOnDropDownStateChange;
            _ttlController.Ready -= TtlControllerOnReady;
            _rentedChunksListWindowController.Closed -= RentedChunksListWindowControllerOnClosed;
            _rentChunkController.Closed -= RentChunkControllerOnClosed;
            RentChunksClicked = null;
            RentChunkDisplayed = null;
            RentedChunkTitleChanged = null;

            var res = base.Release();
            // The TTL controller is added to the list from the base Release so the caller releases
            // it, and then the field is cleared.
            res.Add(_ttlController);
            _ttlController = null;
            RemoveChunkRent = null;
            return res;
        }

        /// <summary>
        /// When the status is omitted, the enum's zero value is passed on.
        /// </summary>
        public void UpdateTTLInfo(string ttl, ChunkRentStatus rentStatus = default(ChunkRentStatus))
        {
            _ttlController.UpdateTTLInfo(ttl, rentStatus);
        }

        protected virtual void OnRentedChunkTitleChanged(Vector2i chunkPosition, string title)
        {
            var handler = RentedChunkTitleChanged;
            if (handler != null) handler(chunkPosition, title);
        }

        /// <summary>
        /// Logs one general event carrying the rented-chunk count and the days, plus one detailed
        /// event per rented chunk with its X and Z. For example, 2 chunks for 7 days gives
        /// "Chunks_2_Repeat_7", and a chunk at 3,5 gives "Chunk_3_5_Repeat_7".
        /// </summary>
        private void FlurryLogRentChunkInfo(int days)
        {
            string name = "GeneralRentChunksInfo";
            Dictionary<string, string> eventParameters;
            eventParameters = new Dictionary<string, string>
                           {
                               { "repeat", string.Format("Chunks_{0}_Repeat_{1}", Account.RentedChunks.Count, days) }
                           };
            Flurry.LogEventWithParameters(name, eventParameters);

            for (var i = 0; i < Account.RentedChunks.Count; i++)
            {
                name = "DetailedRentChunksInfo";
                eventParameters = new Dictionary<string, string>
                                      {
                                          {"repeat", string.Format("Chunk_{0}_{1}_Repeat_{2}", Account.RentedChunks[i].Position.X, Account.RentedChunks[i].Position.Z, days)}
                                      };
                Flurry.LogEventWithParameters(name, eventParameters);
            }
        }

        /// <summary>
        /// Same pattern for the given positions under the "rent" key: 3 chunks for 30 days gives
        /// "Chunks_3_Rent_30", followed by one "Chunk_X_Z_Rent_30" event per position.
        /// </summary>
        private void FlurryLogRentChunkInfo(List<Vector2i> chunkPosition, int days)
        {
            string name = "GeneralRentChunksInfo";
            Dictionary<string, string> eventParameters;
            eventParameters = new Dictionary<string, string>
                           {
                               {
                                   "rent",
                                   string.Format("Chunks_{0}_Rent_{1}", chunkPosition.Count, days)
                               }
                           };
            Flurry.LogEventWithParameters(name, eventParameters);

            for (var i = 0; i < chunkPosition.Count; i++)
            {
                name = "DetailedRentChunksInfo";
                eventParameters = new Dictionary<string, string>
                                      {
                                          {
                                              "rent",
                                              string.Format("Chunk_{0}_{1}_Rent_{2}", chunkPosition[i].X, chunkPosition[i].Z,
                                                            days)
                                          }
                                      };
                Flurry.LogEventWithParameters(name, eventParameters);
            }
        }
    }
}
