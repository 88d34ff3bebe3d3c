/*
 * An inventory window view that joins ITestableComponent with the palette toolbox window base; it
 * receives its slot list through Initialize and selects a slot by int.
 */
using Planet.Model.Inventory;
using Planet.View.Game.Toolbox;
using System.Collections.Generic;
using Uniject;

namespace Planet.Game.Toolbox.InventoryWindowView {
    public interface IInventoryWindowView : ITestableComponent, IPaletteToolboxWindowViewBase {
        void Initialize(IList<InventorySlot> inventorySlots);
        void SelectSlot(int slot);
    }
}
