/*
 * Drives the chest window. It shows the player's main inventory beside a chest tile entity and
 * turns the view's slot clicks into a TileEntitySlotClicked event that carries a resized copy of
 * the moved stack. Show binds the chest to the view, opens the window as non-stackable and
 * refreshes it; the view's ChestUpdated triggers the same refresh. Initialize must run before any
 * slot click, because the click handler reads the inventory controller assigned there.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Entity;
using Planet.Controller.Game.Toolbox.CraftWindow;
using Planet.Controller.Inventory;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Uniject;
using Planet.Model.Entity.TileEntity;
using Planet.View;
using Planet.View.Game.Toolbox.ChestWindow;

namespace Planet.Controller.Game.Toolbox.ChestWindow
{
    public class ChestWindowController : ToolboxWindowController, IChestWindowController
    {
        private readonly IChestWindowView _view;
        private readonly IPlayerController _playerController;
        /// <summary>
        /// Assigned only in Initialize; the click handler reads it when items move out of the
        /// player inventory.
        /// </summary>
        private IPlayerInventoryController _playerInventoryController;

        public ChestWindowController(IChestWindowView view,
            IViewStack viewStack,
            IPlayerController playerController ,
            IAdsToolsController adsToolsController) : base(view, viewStack, adsToolsController)
        {
            _view = view;
            _view.TileEntitySlotClicked += ViewOnTileEntitySlotClicked;
            _view.ChestUpdated += this.UpdateView;

            _playerController = playerController;
        }

        public event Action<ITileEntity, ItemStack, int, bool, int> TileEntitySlotClicked;

        private void ViewOnTileEntitySlotClicked ( IChestTileEntity chestTileEntity, int index, int count, bool toPlayerInventory, int targetSlot )
        {
            // The direction picks the source. Moving to the player inventory reads the chest slot;
            // otherwise it reads the player's main-inventory slot with the same index. An empty
            // source raises nothing.
            var itemStack = toPlayerInventory ? chestTileEntity[index] : this._playerInventoryController.Inventory.MainInventory[index];
            if ( itemStack == null )
                return;

            // The requested count is applied to the stack returned by Clone, not to the stack
            // reference held in the slot.
            itemStack = itemStack.Clone ();
            itemStack.SetStackSize ( (byte) count );
        
            if (TileEntitySlotClicked != null)
                TileEntitySlotClicked ( chestTileEntity, itemStack, index, toPlayerInventory, targetSlot );
        }

        public void UpdateView ()
        {
            // Every index is passed, including empty ones, so the view receives one entry per
            // main-inventory slot.
            var list = new List<InventorySlot> ();
            for ( int i = 0; i < this._playerController.InventoryController.Inventory.MainInventory.Length; i++ )
            {
                ItemStack itemStack = this._playerController.InventoryController.Inventory.MainInventory[i];
                list.Add ( new InventorySlot ( i, itemStack ) );
            }
            this._view.Refresh(list);
        }


        public void Show(ITileEntity tileEntity)
        {
            this._view.SetTileEntity(tileEntity);

            // Order matters: the tile entity is set before the window is shown, and the list is
            // refreshed after ShowView.
            ShowView(true);
            UpdateView();
        }

        public override void Initialize()
        {
            if (Initialized) return;
            _playerInventoryController = _playerController.InventoryController;
            _view.Initialize(_playerInventoryController.Inventory.MaxInventorySize);
            base.Initialize();
        }
    }
}
