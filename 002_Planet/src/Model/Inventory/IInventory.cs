/*
 * An item container with a maximum size, a per-stack limit, indexed stack access, ClearAll and a
 * Contents array.
 */
using Planet.Model.Map.Item;
using Planet.Enums;

namespace Planet.Model.Inventory {
    public interface IInventory {
        int MaxInventorySize { get; }
        ItemStack this[int index] { get; set; }
        int InventoryStackLimit { get; }
        void ClearAll();
        ItemStack[] Contents { get; }
    }
}
