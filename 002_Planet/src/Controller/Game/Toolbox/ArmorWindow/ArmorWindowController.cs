/*
 * Connects the armor window view to the player's inventory. It mirrors armor slots into the view
 * and re-raises icon and tool-button clicks as ArmorChanged, passing the clicked index. Initialize
 * must run before any inventory-dependent work, because that is where the player inventory
 * controller is fetched and the slot-change subscription is made. Until then UpdateWeapon does
 * nothing. When the view raises InterfaceInitialized, the controller does a full refresh with the
 * held item, the armor inventory and the armor candidates from the main inventory.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Entity;
using Planet.Controller.Game.Toolbox.CraftWindow;
using Planet.Controller.Inventory;
using Planet.Enums;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.Model.Map.Item.Data;
using Planet.Model.Options;
using Planet.View;
using Planet.Service.Skin;
using Planet.View.Game.Toolbox.ArmorWindow;
using Planet.View.Shared.ToolButton;

namespace Planet.Controller.Game.Toolbox.ArmorWindow
{
    internal class ArmorWindowController : ToolboxWindowController, IArmorWindowController
    {
        /// <summary>
        /// Not readonly: it stays null until Initialize copies it from the player controller, so
        /// any member that reads it depends on Initialize having run first.
        /// </summary>
        private IPlayerInventoryController _playerInventoryController;
        private readonly IOptions _options;
        private readonly IPlayerController _playerController;
        private readonly ISkinService _skinService;
        private readonly IArmorWindowView _view;

        public ArmorWindowController(
            IArmorWindowView view,
            IViewStack viewStack,
            IOptions options,
            IPlayerController playerController,
            ISkinService skinService,
            Shared.AdsTools.IAdsToolsController adsToolsController
            )
            : base(view, viewStack, adsToolsController)
        {
            this._view = view;
            this._options = options;
            this._playerController = playerController;
            this._skinService = skinService;
            view.IconClicked += this.ViewOnIconClicked;
            view.ToolButtonClicked += this.ViewOnToolButtonClicked;
            view.InterfaceInitialized += this.OnInterfaceInitialized;
        }

        /// <summary>
        /// Raised with the tool button's Index from both icon clicks and tool-button clicks;
        /// subscribers receive a slot index, not an item.
        /// </summary>
        public event Action<int> ArmorChanged;

        private void OnInterfaceInitialized ()
        {
            this._view.Refresh ( this._playerInventoryController.CurrentItem, this._playerInventoryController.Inventory.ArmorInventory, this.InventoryArmorContents.ToArray () );
            this._view.SetItemGameObject ( this._playerInventoryController.CurrentItem );
        }

        public override void ShowView ( bool nonStackable )
        {
            base.ShowView ( nonStackable );
            // The skin is re-read from options on every show, so a skin changed while the window
            // was hidden appears the next time it opens.
            this._view.UpdatePlayerSkin ( this._skinService.GetSkinPackAndOffsetBySkinId ( this._options.Skin ) );
            this.UpdateWeapon ();
        }

        public void UpdateWeapon ()
        {
            // This guard is needed because the inventory controller is only assigned in
            // Initialize.
            if ( this._playerInventoryController != null )
                this._view.SetItemGameObject ( this._playerInventoryController.CurrentItem );
        }

        private void ViewOnToolButtonClicked ( IToolButton toolButton )
        {
            // Clicking an empty slot raises nothing.
            if ( toolButton.ItemStack == null )
                return;

            // Initialize returns at once when already done, so calling it here only makes sure the
            // inventory controller and the slot subscription exist before listeners react.
            this.Initialize ();

            this.OnArmorChanged ( toolButton.Index );
        }

        private void OnArmorChanged ( int slot )
        {
            Action<int> handler = this.ArmorChanged;
            if ( handler != null )
                handler ( slot );
        }

        public override void Initialize ()
        {
            if ( this.Initialized )
                return;

            this._playerInventoryController = this._playerController.InventoryController;
            this._playerInventoryController.Inventory.InventorySlotChanged += this.InventoryOnInventorySlotChanged;
            // The view is sized from MaxInventorySize and given the current skin before
            // base.Initialize runs.
            this._view.Initialize ( this._playerInventoryController.Inventory.MaxInventorySize, this._skinService.GetSkinPackAndOffsetBySkinId ( this._options.Skin ) );
            base.Initialize ();
        }


        private void InventoryOnInventorySlotChanged ( int slot, ItemStack itemStack )
        {
            // Slots at 36 and above are armor slots, and subtracting 36 gives the ArmorType; for
            // example, emptying slot 37 clears ArmorType value 1. A null stack means the slot was
            // emptied. Changes to lower slots cause a full refresh instead.
            if ( slot >= 36 )
            {
                if ( itemStack != null )
                    this.SetArmor ( itemStack );
                else
                    this.ClearArmorIcon ( ( ArmorType ) ( byte ) ( slot - 36 ) );
            }
            else
            {
                this._view.Refresh ( this._playerInventoryController.CurrentItem, this._playerInventoryController.Inventory.ArmorInventory, this.InventoryArmorContents.ToArray () );
            }
        }

        /// <summary>
        /// Rebuilt on every read. It walks the main inventory and keeps each non-null stack whose
        /// item is an ItemArmor or has Id 86. Each stack is wrapped with its original slot index so
        /// the view can map a choice back to that slot. An inventory with no matches yields an
        /// empty list.
        /// </summary>
        private List<InventorySlot> InventoryArmorContents 
        {
            get
            {
                var list = new List<InventorySlot> ();
                for ( int i = 0; i < this._playerInventoryController.Inventory.MainInventory.Length; i++ )
                {
                    var itemStack = this._playerInventoryController.Inventory.MainInventory[ i ];
                    if ( itemStack != null )
                    {
                        if ( itemStack.Item is ItemArmor || itemStack.Item.Id == 86 )
                        {
                            list.Add ( new InventorySlot ( i, itemStack ) );
                        }
                    }
                }

                return list;
            }
        }

        private void ViewOnIconClicked ( IToolButton toolButton )
        {
            this.OnArmorChanged ( toolButton.Index );
        }

        private void ClearArmorIcon ( ArmorType armorType )
        {
            this._view.ClearArmorIcon ( armorType );
        }

        public void SetArmor ( ItemStack itemStack )
        {
            this._view.SetArmor ( itemStack );
        }
    }
}
