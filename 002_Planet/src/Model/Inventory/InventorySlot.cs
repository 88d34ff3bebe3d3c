/*
 * Pairs an inventory index with the stack it holds. Both stay mutable through Clear, SetItemStack
 * and SetIndex, and the one-argument constructor makes an empty slot with a null stack.
 */
using Planet.Model.Map.Item;

namespace Planet.Model.Inventory
{
    public class InventorySlot
    {
        public InventorySlot(int index, ItemStack itemStack)
        {
            Index = index;
            ItemStack = itemStack;
        }

        public InventorySlot(int index) : this(index, null)
        {
        }

        public int Index { get; private set; }

        public ItemStack ItemStack { get; private set; }

        public void Clear()
        {
            ItemStack = null;
        }

        public void SetItemStack(ItemStack itemStack)
        {
            ItemStack = itemStack;
        }

        public void SetIndex(int index)
        {
            Index = index;
        }
    }
}
