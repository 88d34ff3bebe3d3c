/*
 * Runs the survival-mode HUD on top of the shared HUDController, adding lives and armor indicators
 * and a survival toolbox. Toolbox events are re-raised as this controller's own events: armor
 * changes, item drops on long press, tile-entity slot clicks and toolbox window closes. Store,
 * options and players-list controllers are created through the factory with the "survival" key on
 * first use and then reused. Initialize must be called with the player inventory, which subscribes
 * to slot changes and sizes and aligns the HUD around the lives bar. Buying teleport scrolls hides
 * the HUD, opens the store and, on close, reports whether the inventory now holds any.
 */
using System;
using Planet.Controller.Audio;
using Planet.Controller.Entity;
using Planet.Controller.Game.DebugPanel;
using Planet.Controller.Game.GameMenu;
using Planet.Controller.Game.HUD.ChatMessagesWindow;
using Planet.Controller.Game.HUD.MediaShare;
using Planet.Controller.Game.HUD.PositionInfo;
using Planet.Controller.Game.HUD.Stats.ArmorStats;
using Planet.Controller.Game.HUD.Stats.LivesStats;
using Planet.Controller.Game.HUD.SystemMessagesWindow;
using Planet.Controller.Game.HUD.TopButtons;
using Planet.Controller.Game.Toolbox;
using Planet.Controller.Game.Windows.ListWindows.PlayersList;
using Planet.Controller.Game.Windows.PlayersListWindow;
using Planet.Controller.Shared.Options;
using Planet.Controller.Store;
using Planet.Enums;
using Planet.Enums.Store;
using Planet.Enums.View;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.Model.Options;
using Planet.Service.ModalWindowsService;
using Planet.Service.Store;
using Planet.Service.UserInput;
using Planet.Tools;
using Planet.View;
using Planet.View.Game.HUD.Controls;
using Planet.View.Shared.ToolButton;
using UnityEngine;

namespace Planet.Controller.Game.HUD
{
    public class SurvivalHUDController : HUDController, ISurvivalHUDController
    {
	    private readonly IArmorStatsController _armorStatsController;
        private readonly ILivesStatsController _livesStatsController;
        private readonly ISurvivalToolboxController _toolboxController;
        /// <summary>
        /// Not readonly because the PlayersListWindowController getter creates and stores it the
        /// first time it is read.
        /// </summary>
        private ISurvivalPlayersListWindowController _playersListWindowController;

        public SurvivalHUDController(IViewControllerFactory viewControllerFactory, IPositionInfoController positionInfoController, IUserInputService userInputService, ISurvivalTopButtonsController topButtonsController, IToolboxController toolboxController, IChatMessagesWindowController chatMessagesWindowController, ISystemMessagesWindowController systemMessagesWindowController, IControlsView controlsView, IAccount account, IOptions options, IWindowsService windowsService, IDebugPanelController debugPanelController, IAudioController audioController, ILivesStatsController livesStatsController, IArmorStatsController armorStatsController, IMediaShareController mediaShareController, IStoreService storeService, IPlayerController playerController, IGameMenuController gameMenuController, IViewStack viewStack, IDelayedStartLauncher delayedStartLauncher)
            : base(viewControllerFactory, positionInfoController, userInputService, topButtonsController, toolboxController, chatMessagesWindowController, systemMessagesWindowController, controlsView, account, options, windowsService, debugPanelController, audioController, mediaShareController, storeService, playerController, gameMenuController, viewStack, delayedStartLauncher)
        {
            // The toolbox passed in must implement ISurvivalToolboxController, otherwise
            // construction fails with an InvalidCastException; the base class still gets the
            // uncast reference.
            _toolboxController = (ISurvivalToolboxController) toolboxController;
            _livesStatsController = livesStatsController;
            _armorStatsController = armorStatsController;

            // A survival HUD always starts with the position bar in non-creative mode.
            positionInfoController.SetCreativeModeEnabled(false);

            _toolboxController.InventoryToolButtonLongPressed += ToolboxControllerOnInventoryToolButtonLongPressed;
            _toolboxController.TileEntitySlotClicked += ToolboxControllerOnTileEntitySlotClicked;
            _toolboxController.ArmorChanged += ToolboxControllerOnArmorChanged;
            _toolboxController.ToolboxWindowClosed += ToolboxControllerOnToolboxWindowClosed;

            GameMenuController.Initialize(false);
        }

        public event Action<int> ArmorChanged;
        public event Action<ItemStack, int> DropItem;
        public event Action<ITileEntity, ItemStack, int, bool, int> TileEntitySlotClicked;
        public event Action ToolboxWindowClosed;
        public event Action<bool> TeleportScrollEnoughForTeleportation;

        #region ISurvivalHUDController implementation

        protected override IStoreController StoreController
        {
            get
            {
                // The ?? with assignment creates the controller on the first read and returns the
                // stored instance after that, so every caller shares one store controller.
                return StoreControllerBackingField ??
                       (StoreControllerBackingField = ViewControllerFactory.CreateStoreController("survival"));
            }
        }

        protected override IOptionsController OptionsController
        {
            get
            {
                return OptionsControllerBackingField ??
                       (OptionsControllerBackingField =
                           ViewControllerFactory.CreateOptionsController("survival"));
            }
        }

        protected override IPlayersListWindowController PlayersListWindowController
        {
            get
            {
                // The factory result is cast to the survival interface, so the factory must return
                // a survival players-list controller for the "survival" key.
                return _playersListWindowController ??
                       (_playersListWindowController =
                           (ISurvivalPlayersListWindowController)
                               ViewControllerFactory.CreatePlayersListViewController("survival"));
            }
        }

        public override void Initialize(IInventoryPlayer inventory)
        {
            // Base initialization runs before the survival additions, so anything the base sets up
            // from the inventory exists first.
            base.Initialize(inventory);

            inventory.InventorySlotChanged += InventoryOnInventorySlotChanged;

            // Both bars get the same scale: a hotbar width of 400 gives floor(188.0) = 188.
            _livesStatsController.SetScale(MathU.FloorToInt(_toolboxController.HotbarWidth * 0.47f));
            _armorStatsController.SetScale(MathU.FloorToInt(_toolboxController.HotbarWidth * 0.47f));

            // System messages and the toolbox block name are both offset by the lives widget's
            // absolute top anchor, so they sit at the same height relative to the stat bars.
            SystemMessagesWindowController.SetVerticalOffset(_livesStatsController.Widget.topAnchor.absolute);
            _toolboxController.SetBlockNameVerticalOffset(_livesStatsController.Widget.topAnchor.absolute);
        }

        public void SetArmor(int armor)
        {
            _armorStatsController.SetValue(armor);
        }

        public void SetHealth(int health)
        {
            _livesStatsController.SetValue(health);
        }

        public virtual void ShowTileEntityWindow(ITileEntity tileEntity)
        {
            // Closing the main views also closes the lives and armor bars before the tile-entity
            // window opens.
            CloseMainViews();
            _toolboxController.ShowTileEntityWindow(tileEntity);
        }

        public void UpdateCraftWindow(bool enableCraftButton = false)
        {
            _toolboxController.UpdateCraftWindow(enableCraftButton);
        }

        public void UpdateWeaponInArmorWindow()
        {
            _toolboxController.UpdateWeaponInArmorWindow();
        }

        public virtual void UpdateStoreWindow(int teleportScrollCount)
        {
            StoreController.Update(teleportScrollCount);
        }

        public void UpdateTileEntityView(ITileEntity tileEntity)
        {
            _toolboxController.UpdateTileEntityView(tileEntity);
        }

        public void UpdateHotBar()
        {
            _toolboxController.UpdateHotBar();
        }

        public void ShowTeleportScrollBuyWindow()
        {
            // The handler is attached before Show so a close during the store session is never
            // missed; it detaches itself on the first close.
            Hide();
            StoreController.Closed += BuyTeleportScrollsStoreControllerOnClosed;
            StoreController.Show(ClientExchangeType.TeleportScroll, 0);
        }

        #endregion

        #region Private Methods

        private void BuyTeleportScrollsStoreControllerOnClosed(StoreControllerActionType storeControllerActionType)
        {
            // Detaching first makes the handler run once per purchase flow; the next
            // ShowTeleportScrollBuyWindow attaches it again.
            StoreController.Closed -= BuyTeleportScrollsStoreControllerOnClosed;
            if (storeControllerActionType != StoreControllerActionType.Close)
            {
                // Any close action other than Close is only logged; the scroll check below still
                // runs.
                Logger.LogWarning(string.Format("Such StoreControllerActionType {0}", storeControllerActionType));
            }

            // The flag is true when the inventory count query returns more than zero and false at
            // zero, whichever way the store was closed.
            OnTeleportScrollEnoughForTeleportation(PlayerController.InventoryController.GetItemCount(6000, 0, true) > 0);
        }

        private void OnTeleportScrollEnoughForTeleportation(bool enoughTeleportScrolls)
        {
            if (TeleportScrollEnoughForTeleportation != null)
            {
                TeleportScrollEnoughForTeleportation(enoughTeleportScrolls);
            }
        }

        protected override void CloseMainViews()
        {
            // The stat bars close before the base views; this mirrors ShowMainViews, which shows
            // them before the base views.
            _livesStatsController.Close();
            _armorStatsController.Close();
            base.CloseMainViews();
        }

        private void InventoryOnInventorySlotChanged(int slot, ItemStack itemStack)
        {
            // Only the changed slot index is forwarded; the hotbar refreshes that slot rather than
            // the whole bar.
            _toolboxController.UpdateHotBar(slot, false);
        }

        protected override void ShowMainViews()
        {
            _livesStatsController.ShowView();
            // Armor may stay hidden here, because ArmorStatsController skips showing while its
            // value is zero.
            _armorStatsController.ShowView();
            base.ShowMainViews();
        }

        private void ToolboxControllerOnArmorChanged(int slot)
        {
            if (ArmorChanged != null)
            {
                ArmorChanged(slot);
            }
        }

        private void ToolboxControllerOnInventoryToolButtonLongPressed(IToolButton toolButton)
        {
            // A long press on an empty slot is ignored; otherwise DropItem receives the button's
            // stack and slot index.
            if (toolButton.ItemStack == null)
            {
                return;
            }
            Logger.LogWarning(Logger.LogComponents.GUI, "Tool Button long pressed!!! " + toolButton.Index);
            var handler = DropItem;
            if (handler != null)
            {
                handler(toolButton.ItemStack, toolButton.Index);
            }
        }

        private void ToolboxControllerOnTileEntitySlotClicked(ITileEntity tileEntity, ItemStack itemStack, int index, bool toPlayerInventory, int targetSlot)
        {
            if (TileEntitySlotClicked != null)
            {
                TileEntitySlotClicked(tileEntity, itemStack, index, toPlayerInventory, targetSlot);
            }
        }

        private void ToolboxControllerOnToolboxWindowClosed()
        {
            if (ToolboxWindowClosed != null)
            {
                ToolboxWindowClosed();
            }
        }
        #endregion

        protected override ReadyFlags AllReadyFlags
        {
            get
            {
                // The lives and armor stats are not in this set, so the HUD's readiness does not
                // wait on them.
                return ReadyFlags.PositionInfo | ReadyFlags.Chat | ReadyFlags.Toolbox | ReadyFlags.MediaShare
                       | ReadyFlags.TopButtons;
            }
        }
    }
}
