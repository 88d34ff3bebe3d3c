/*
 * Shared player inventory: main slots sized by the subclass, four armor slots and a nine-entry hot
 * bar of integer indices. The indexer reads and writes MainInventory without raising events, so
 * code that changes a slot must call NotifyInventorySlotChanged itself. MainInventory must hold at
 * least MaxInventorySize entries, because the indexer and ClearAll rely on that length.
 */
namespace Planet.Model.Inventory
{
    using System;
    using Planet.Model.Map.Item;

    public abstract class InventoryPlayer : IInventoryPlayer
    {
        public const int MaxHotBarSize = 9;

        private const int ArmorInventorySize = 4;

        private const int MaxStackSize = 64;
        
        public abstract int MaxInventorySize { get; }

        protected InventoryPlayer()
        {
            ArmorInventory = new ItemStack[ArmorInventorySize];
            HotBar = new int[MaxHotBarSize];

            for (int i = 0; i < MaxHotBarSize; i++)
            {
                // Each hot bar entry starts at its own position, 0 through 8; ClearAll restores
                // the same mapping.
                HotBar[i] = i;
            }
        }

        public event Action<int, ItemStack> InventorySlotChanged;

        public ItemStack this[int index]
        {
            // Out-of-range reads return null instead of throwing, while the setter rejects only
            // indexes at or above the maximum; a negative index fails on the array itself.
            get { return index < MaxInventorySize && index >= 0 ? MainInventory[index] : null; }
            set
            {
                ItemStack[] mainInventory = MainInventory;
                if (index >= MaxInventorySize)
                {
                    throw new ArgumentOutOfRangeException("index : " + index + " greater then maximum inventory size: " + MaxInventorySize);
                }
                mainInventory[index] = value;
            }
        }

        public abstract bool ChangeableInventory { get; }

        public int InventoryStackLimit
        {
            get { return MaxStackSize; }
        }

        public void ClearAll()
        {
            for (int i = 0; i < MaxInventorySize; i++)
                MainInventory[i] = null;

            for (int j = 0; j < ArmorInventorySize; j++)
                ArmorInventory[j] = null;

            for (int i = 0; i < HotBar.Length; i++)
            {
                HotBar[i] = i;
            }
        }

        public ItemStack[] Contents
        {
            get { return MainInventory; }
        }

        public ItemStack[] MainInventory { get; set; }

        public ItemStack[] ArmorInventory { get; set; }

        public int[] HotBar { get; set; }

        public void SetHotBarSize(int size)
        {
            int[] oldHotBar = HotBar;
            HotBar = new int[size];
            // Keeps the first size entries, so size must not exceed the current hot bar length or
            // Array.Copy throws.
            Array.Copy(oldHotBar, HotBar, size);
        }

        public void NotifyInventorySlotChanged(int slot, ItemStack itemStack)
        {
            if (InventorySlotChanged != null)
                InventorySlotChanged(slot, itemStack);
        }
    }
}
