/*
 * Builds the creative-mode inventory window by packing the non-null stacks of the main inventory
 * into consecutively numbered slots. It hands that list to the view, then marks the controller
 * initialized through the base Initialize.
 */
using System.Collections.Generic;
using Planet.Ads;
using Planet.Controller.Shared.AdsTools;
using Planet.Game.Toolbox.InventoryWindowView;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.View;

namespace Planet.Controller.Game.Toolbox.InventoryWindow.CreativeInventoryWindow
{
    public class CreativeInventoryWindowController : InventoryWindowController, ICreativeInventoryWindowController
    {
        private readonly IInventoryCreative _inventory;
        private readonly IInventoryWindowView _view;

        public CreativeInventoryWindowController(IViewStack viewStack, IInventoryWindowView view, IInventoryCreative inventory, IAdsToolsController adsToolsController)
            : base(viewStack, view, adsToolsController)
        {
            _view = view;
            _inventory = inventory;
        }

        public override void Initialize()
        {
            // index counts only the stacks that are kept, so slot numbers stay dense: a main
            // inventory of [A, null, B] gives slots (0, A) and (1, B), not (0, A) and (2, B).
            int index = 0;
            var slots = new List<InventorySlot>();
            for (int i = 0; i < _inventory.MainInventory.Length; i++)
            {
                var itemStack = _inventory.MainInventory[i];
                if (itemStack != null)
                {
                    slots.Add(new InventorySlot(index, itemStack));
                    index++;
                }
            }
            _view.Initialize(slots);
            base.Initialize();
        }
    }
}
