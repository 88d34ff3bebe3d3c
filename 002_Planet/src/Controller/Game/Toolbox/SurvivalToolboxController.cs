/*
 * Extends the toolbox (hotbar plus inventory window) with craft, armor, furnace and chest windows.
 * It wires each window's Closed event into the shared window state, re-raises armor, tile-entity
 * slot and long-press events to its own subscribers, and opens the right window for a tile entity
 * or an inventory-window button. The base flag WindowIsShowing is the shared state: opening a
 * tile-entity window sets it, and any window closing goes through OnWindowShown(false), which
 * hides every sub-window and raises ToolboxWindowClosed. Release unhooks the events attached here
 * and hands the craft window controller to the caller for releasing.
 */
using System;
using System.Collections.Generic;
using Uniject.Interface;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Controller.Game.Toolbox.ArmorWindow;
using Planet.Controller.Game.Toolbox.ChestWindow;
using Planet.Controller.Game.Toolbox.CraftWindow;
using Planet.Controller.Game.Toolbox.FurnaceWindow;
using Planet.Controller.Game.Toolbox.Hotbar;
using Planet.Controller.Game.Toolbox.InventoryWindow;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Map.Item;
using Planet.View.Game.HUD.Controls;
using Planet.View.Game.Toolbox;
using Planet.View.Shared.ToolButton;
using Planet.View.Game.Toolbox.SurvivalInventoryWindowView;
using Planet.Controller.Game.Toolbox.SurvivalInventoryWindow.SurvivalInventoryWindow;

namespace Planet.Controller.Game.Toolbox
{
    /// <summary>
    /// Special-controller that supports windows for Player, Workbench, Furnace, Chest...
    /// </summary>
    public class SurvivalToolboxController : ToolboxController, ISurvivalToolboxController
    {
        /// <summary>
        /// Raised with the slot index that the armor window reports as changed.
        /// </summary>
        public event Action<int> ArmorChanged;

        public event Action<IToolButton> InventoryToolButtonLongPressed;

        /// <summary>
        /// Arguments pass through unchanged from the furnace or chest window: the tile entity, the
        /// stack, the source index, whether the move goes to the player inventory, and the target
        /// slot.
        /// </summary>
        public event Action<ITileEntity, ItemStack, int, bool, int> TileEntitySlotClicked;

        public event Action ToolboxWindowClosed;
        
        private readonly IArmorWindowController _armorWindowController;
        /// <summary>
        /// Not readonly because Release sets it to null after adding it to the releasables, so any
        /// call through it after Release throws NullReferenceException.
        /// </summary>
        private ICraftWindowController _craftWindowController;
        private readonly IFurnaceWindowController _furnaceWindowController;
        private readonly ISurvivalInventoryWindowController _inventoryWindowController;
        private readonly IChestWindowController _chestWindowController;

        public SurvivalToolboxController(IToolboxView view, IHotbarController hotbarController, IInventoryWindowController inventoryWindowController,
                                         ICraftWindowController craftWindowController, 
                                         IArmorWindowController armorWindowController, 
                                         IFurnaceWindowController furnaceWindowController,
                                         IChestWindowController chestWindowController,
                                         IControlsView controlsView)
            : base(view, hotbarController, inventoryWindowController, controlsView)
        {
            // The cast requires the supplied inventory window controller to be a survival one; any
            // other type throws InvalidCastException here. The base class keeps the same object
            // under its plain interface.
            _inventoryWindowController = (ISurvivalInventoryWindowController) inventoryWindowController;
            _craftWindowController = craftWindowController;
            _armorWindowController = armorWindowController;
            _furnaceWindowController = furnaceWindowController;

            _craftWindowController.Closed += WindowControllerOnClosed;
            _armorWindowController.Closed += WindowControllerOnClosed;
            _furnaceWindowController.Closed += WindowControllerOnClosed;
            _furnaceWindowController.TileEntitySlotClicked += OnTileEntitySlotClicked;
            _armorWindowController.ArmorChanged += ArmorWindowControllerOnArmorChanged;
            // ButtonClicked exists only on the survival interface, which is why the cast reference
            // is used here.
            _inventoryWindowController.ButtonClicked += InventoryWindowControllerOnButtonClicked;
            _chestWindowController = chestWindowController;
            _chestWindowController.Closed += WindowControllerOnClosed;
            _chestWindowController.TileEntitySlotClicked += OnTileEntitySlotClicked;
            HotbarController.ToolButtonLongPress += HotbarControllerOnToolButtonLongPress;
            // Long presses from the hotbar and from the inventory window both end up in the single
            // InventoryToolButtonLongPressed event.
            InventoryWindowController.ToolButtonLongPressed += InventoryWindowControllerOnToolButtonLongPressed;
            // The armor button starts enabled; the tutorial toolbox can switch it off through
            // EnableArmorButton.
            _inventoryWindowController.EnableArmorButton(true);
        }

        private void ArmorWindowControllerOnArmorChanged(int slot)
        {
            if (ArmorChanged != null) ArmorChanged(slot);
        }

        private void OnTileEntitySlotClicked(ITileEntity tileEntity, ItemStack itemStack, int index, bool toPlayerInventory, int targetSlot)
        {
            if (TileEntitySlotClicked != null) TileEntitySlotClicked(tileEntity, itemStack, index, toPlayerInventory, targetSlot);
        }

        /// <summary>
        /// Copied from the hotbar only in Initialize, so it stays 0 until then and does not follow
        /// later hotbar changes.
        /// </summary>
        public int HotbarWidth { get; private set; }

        public void ShowTileEntityWindow(ITileEntity tileEntity)
        {
            // The flag is set directly, without raising WindowStateChanged, so that a later Closed
            // from this window reaches OnWindowShown with WindowIsShowing true and hides all
            // sub-windows. A workbench opens the craft window with all recipes, whereas the
            // inventory Craft button opens only simple ones. Any other type throws
            // ArgumentOutOfRangeException after the flag is already set.
            WindowIsShowing = true;
            switch (tileEntity.Type)
            {
                case TileEntityType.Chest:
                    _chestWindowController.Show(tileEntity);
                    break;
                case TileEntityType.Furnace:
                    _furnaceWindowController.Show(tileEntity);
                    break;
                case TileEntityType.Workbench:
                    _craftWindowController.Show(CraftRecipeType.All);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public void UpdateCraftWindow(bool enableCraftButton = false)
        {
            _craftWindowController.UpdateView(enableCraftButton);
        }

        public void UpdateWeaponInArmorWindow()
        {
            // The weapon refresh is skipped while the armor window is hidden.
            if (_armorWindowController.View.IsShown)
            {
                _armorWindowController.UpdateWeapon();
            }
        }

        public void UpdateTileEntityView(ITileEntity tileEntity)
        {
            switch (tileEntity.Type)
            {
                // A workbench has nothing to refresh. It has its own case so it does not reach the
                // default branch, which throws.
                case TileEntityType.Workbench:
                    break;
                case TileEntityType.Chest:
                    _chestWindowController.UpdateView();
                    break;
                case TileEntityType.Furnace:
                    _furnaceWindowController.UpdateView();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override void Close()
        {
            // All sub-windows are hidden before the base class hides the inventory window and
            // closes the hotbar.
            _craftWindowController.Hide();
            _armorWindowController.Hide();
            _furnaceWindowController.Hide();
            _chestWindowController.Hide();
            base.Close();
        }

        public override void Initialize(Model.Inventory.IInventoryPlayer inventory)
        {
            base.Initialize(inventory);
            // base.Initialize runs first, so the hotbar has its inventory before its width is
            // read.
            HotbarWidth = HotbarController.HotbarWidth;
            _craftWindowController.Initialize();
            _armorWindowController.Initialize();
            _furnaceWindowController.Initialize();
            _chestWindowController.Initialize();
        }

        protected virtual void InventoryWindowControllerOnButtonClicked(SurvivalInventoryWindowButtonType buttonType)
        {
            // The inventory window is hidden first, so only the chosen window is left on screen.
            // An unknown button type throws after the inventory window is already hidden.
            _inventoryWindowController.Hide();
            switch (buttonType)
            {
                case SurvivalInventoryWindowButtonType.Armor:
                    _armorWindowController.ShowView(true);
                    break;
                case SurvivalInventoryWindowButtonType.Craft:
                    _craftWindowController.Show(CraftRecipeType.Simple);
                    break;

                default:
                    throw new ArgumentOutOfRangeException("buttonType");
            }
        }

        private void HotbarControllerOnToolButtonLongPress(IToolButton toolButton)
        {
            OnInventoryToolButtonLongPress(toolButton);
        }

        private void InventoryWindowControllerOnToolButtonLongPressed(IToolButton toolButton)
        {
            OnInventoryToolButtonLongPress(toolButton);
        }

        private void WindowControllerOnClosed()
        {
            // Whichever sub-window closed, the toolbox reports that no window is showing.
            OnWindowShown(false);
        }

        private void OnInventoryToolButtonLongPress(IToolButton toolButton)
        {
            Action<IToolButton> handler = InventoryToolButtonLongPressed;
            if (handler != null)
            {
                handler(toolButton);
            }
        }

        private void OnToolboxWindowClosed()
        {
            if (ToolboxWindowClosed != null)
            {
                ToolboxWindowClosed();
            }
        }

        protected override void OnWindowShown(bool state)
        {
            // WindowIsShowing is read before the base call resets it. If any window was open, all
            // four sub-windows are hidden and ToolboxWindowClosed is raised, whatever state is
            // passed. Opening the inventory from a closed state therefore skips this block,
            // because the flag is still false.
            if (WindowIsShowing)
            {
                _craftWindowController.Hide();
                _armorWindowController.Hide();
                _furnaceWindowController.Hide();
                _chestWindowController.Hide();
                OnToolboxWindowClosed(); 
            }
            base.OnWindowShown(state);
        }

        public void UpdateHotBar()
        {
            HotbarController.UpdateHotbar();
        }
        public override IList<IReleasable> Release()
        {
            _inventoryWindowController.ButtonClicked -= InventoryWindowControllerOnButtonClicked;
            _craftWindowController.Closed -= WindowControllerOnClosed;
            _furnaceWindowController.Closed -= WindowControllerOnClosed;
            _furnaceWindowController.TileEntitySlotClicked -= OnTileEntitySlotClicked;
            _chestWindowController.Closed -= WindowControllerOnClosed;
            _chestWindowController.TileEntitySlotClicked -= OnTileEntitySlotClicked;
            _armorWindowController.Closed -= WindowControllerOnClosed;
            _armorWindowController.ArmorChanged -= ArmorWindowControllerOnArmorChanged;
            HotbarController.ToolButtonLongPress -= HotbarControllerOnToolButtonLongPress;
            InventoryWindowController.ToolButtonLongPressed -= InventoryWindowControllerOnToolButtonLongPressed;
            // The base Release clears its events, unhooks its handlers and returns a new list. The
            // craft controller is appended so the caller releases it, and the field is then
            // cleared.
            IList<IReleasable> releasables = base.Release();
            releasables.Add(_craftWindowController);
            _craftWindowController = null;
            return releasables;
        }
    }
}
