/*
 * Controls the survival inventory window. It keeps the view in step with the inventory model by
 * pushing each changed slot, rebuilds the whole slot palette every time the window is shown, and
 * relays the view's Armor and Craft button clicks as its own ButtonClicked event. Unlike the
 * creative window, every main-inventory position becomes a slot, empty ones included, so slot
 * numbers equal inventory indices.
 */
using System;
using Planet.Enums.View;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.View;
using Planet.Game.Toolbox.InventoryWindowView;
using Planet.Controller.Game.Toolbox.InventoryWindow;
using Planet.View.Game.Toolbox.SurvivalInventoryWindowView;
using Planet.Controller.Shared.AdsTools;

namespace Planet.Controller.Game.Toolbox.SurvivalInventoryWindow.SurvivalInventoryWindow
{
    public class SurvivalInventoryWindowController : InventoryWindowController, ISurvivalInventoryWindowController
    {
        private readonly IInventorySurvival _inventory;
        private readonly ISurvivalInventoryWindowView _view;
        public event Action<SurvivalInventoryWindowButtonType> ButtonClicked;

        public SurvivalInventoryWindowController(IViewStack viewStack, ISurvivalInventoryWindowView view, IInventorySurvival inventory, IAdsToolsController adsToolsController)
            : base(viewStack, view, adsToolsController)
        {
            view.ButtonClicked += ViewOnButtonClicked;
            _view = view;
            _inventory = inventory;
            // Each slot change in the model is pushed to the view, whether or not the window is
            // currently shown.
            _inventory.InventorySlotChanged += InventoryOnInventorySlotChanged;
        }

        private void InventoryOnInventorySlotChanged(int slot, ItemStack itemStack)
        {
            _view.UpdateInventorySlot(slot, itemStack);
        }

        private void InitializePalette()
        {
            // The array is exactly as long as the main inventory and null stacks are kept: [A,
            // null, B] gives slots 0, 1 and 2, with slot 1 empty.
            var slots = new InventorySlot[_inventory.MainInventory.Length];
            for (int i = 0; i < slots.Length; i++)
            {
                slots[i] = new InventorySlot(i, _inventory.MainInventory[i]);
            }
            _view.Initialize(slots);
        }

        public override void ShowView(bool nonStackable)
        {
            base.ShowView(nonStackable);
            // The base ShowView runs first. The palette is then rebuilt from the current inventory
            // on every show.
            InitializePalette();
        }

        private void ViewOnButtonClicked(SurvivalInventoryWindowButtonType buttonType)
        {
            OnButtonClicked(buttonType);
        }

        protected virtual void OnButtonClicked(SurvivalInventoryWindowButtonType buttonType)
        {
            var handler = ButtonClicked;
            if (handler != null)
            {
                handler(buttonType);
            }
        }

        public void EnableArmorButton(bool value)
        {
            _view.EnableArmorButton(value);
        }
    }
}
