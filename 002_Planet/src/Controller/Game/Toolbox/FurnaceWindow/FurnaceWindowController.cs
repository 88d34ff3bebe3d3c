/*
 * Drives the furnace window. It lists which main-inventory items can be smelted or used as fuel,
 * previews what a slot will produce, and turns the view's slot clicks into a TileEntitySlotClicked
 * event carrying a resized copy of the moved stack. Show binds the furnace tile entity, opens the
 * window and refreshes the lists; the view's FurnaceUpdated triggers the same refresh. Initialize
 * must run before any slot click, because the click handler reads the inventory controller
 * assigned there.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Entity;
using Planet.Controller.Game.Toolbox.CraftWindow;
using Planet.Controller.Inventory;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Craft;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.Model.Entity.TileEntity;
using Planet.View;
using Planet.View.Game.Toolbox.FurnaceWindow;

namespace Planet.Controller.Game.Toolbox.FurnaceWindow
{
    public class FurnaceWindowController : ToolboxWindowController, IFurnaceWindowController
    {
        private readonly IFurnaceWindowView _view;
        private readonly IPlayerController _playerController;
        private readonly IFurnaceRecipesService _furnaceRecipesService;
        /// <summary>
        /// Assigned only in Initialize; the click handler reads it when items move out of the
        /// player inventory.
        /// </summary>
        private IPlayerInventoryController _playerInventoryController;

        public FurnaceWindowController(
            IFurnaceWindowView view,
            IViewStack viewStack,
            IPlayerController playerController,
            IFurnaceRecipesService furnaceRecipesService,
            IAdsToolsController adsToolsController
            ) 
            : base(view, viewStack, adsToolsController)
        {
            _view = view;
            _playerController = playerController;
            _furnaceRecipesService = furnaceRecipesService;

            _view.NotifySlotUpdated += ViewOnNotifySlotUpdated;
            _view.FurnaceUpdated += this.UpdateView;
            _view.TileEntitySlotClicked += this.ViewOnTileEntitySlotClicked;


        }

        public event Action<ITileEntity, ItemStack, int, bool, int> TileEntitySlotClicked;

        private void ViewOnTileEntitySlotClicked ( IFurnaceTileEntity furnaceTileEntity, int index, int count, bool toPlayerInventory, int targetSlot )
        {
            // Moving to the player inventory reads the furnace slot; otherwise it reads the
            // player's main-inventory slot with the same index. The count is then applied to the
            // cloned stack.
            var itemStack = toPlayerInventory ? furnaceTileEntity[index] : this._playerInventoryController.Inventory.MainInventory[index];
            if ( itemStack == null )
                return;

            itemStack = itemStack.Clone ();
            itemStack.SetStackSize ( (byte) count );

            if ( TileEntitySlotClicked != null )
                TileEntitySlotClicked ( furnaceTileEntity, itemStack, index, toPlayerInventory, targetSlot );
        }

        private void ViewOnNotifySlotUpdated(ItemStack itemStack, FurnaceButtonType slot)
        {
            // An emptied slot clears the preview, whatever kind of slot it is.
            if (itemStack == null)
            {
                this._view.SetPreviewResult(null, string.Empty, false);
                return;
            }

            switch (slot)
            {
                case FurnaceButtonType.Source:
                    // A source item previews its smelting result and the recipe description with
                    // the flag set to true. The result slot previews its own stack, with the
                    // description looked up by item id and the flag false. Fuel leaves the preview
                    // unchanged, and any other enum value throws.
                    var recipe = this._furnaceRecipesService.GetSmeltingRecipe(itemStack);
                    this._view.SetPreviewResult(recipe.CraftingResult, recipe.Description, true);
                    break;
                case FurnaceButtonType.Fuel:
                    break;
                case FurnaceButtonType.Result:
                    this._view.SetPreviewResult(itemStack, this._furnaceRecipesService.GetDescriptionRecipe(itemStack.Item.Id), false);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("slot");
            }
        }
        
        public void UpdateView()
        {
            var listForSource = new List<InventorySlot>();
            var listforFuel = new List<InventorySlot>();
            for (int i = 0; i < this._playerController.InventoryController.Inventory.MainInventory.Length; i++)
            {
                ItemStack itemStack = this._playerController.InventoryController.Inventory.MainInventory[i];
                // The two checks are independent, so one slot can appear in both lists; empty
                // slots are passed to the service checks as they are.
                if (this._furnaceRecipesService.ItemIsSource ( itemStack ))
                    listForSource.Add ( new InventorySlot ( i, itemStack ) );
                if (this._furnaceRecipesService.ItemIsFuel(itemStack))
                    listforFuel.Add(new InventorySlot(i, itemStack));
            }
            // The fuel list is passed first, then the source list.
            this._view.Refresh(listforFuel, listForSource);
        }


        public override void Initialize()
        {
            if (Initialized) 
                return;

            _playerInventoryController = _playerController.InventoryController;
            
            this._view.Initialize(_playerInventoryController.Inventory.MaxInventorySize);
            base.Initialize();
        }

        public void Show(ITileEntity tileEntity)
        {
            this._view.SetTileEntity(tileEntity);

            this.ShowView(true);
            this.UpdateView();
        }
    }
}
