/*
 * A player inventory that adds main and armor arrays and an int hot bar array sized through
 * SetHotBarSize, plus an InventorySlotChanged event with the same slot-and-stack arguments as
 * NotifyInventorySlotChanged.
 */
using System;
using Planet.Model.Map.Item;

namespace Planet.Model.Inventory {
    public interface IInventoryPlayer : IInventory {
        event Action<int, ItemStack> InventorySlotChanged;
        ItemStack[] MainInventory { get; set; }
        ItemStack[] ArmorInventory { get; set; }
        int[] HotBar { get; set; }
        void SetHotBarSize(int size);
        void NotifyInventorySlotChanged(int slot, ItemStack itemStack);
        bool ChangeableInventory { get; }
    }
}
