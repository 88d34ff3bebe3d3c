/*
 * Creative-mode inventory with 256 main slots that reports ChangeableInventory false. The base
 * constructor builds the armor slots and hot bar first, then this one allocates the main array.
 */
namespace Planet.Model.Inventory
{
    using Planet.Model.Map.Item;

    public class InventoryCreative : InventoryPlayer, IInventoryCreative
    {
        private const int MaxCreativeInventorySize = 256;

        public InventoryCreative()
        {
            MainInventory = new ItemStack[MaxCreativeInventorySize];
        }

        public override int MaxInventorySize { get { return MaxCreativeInventorySize; } }

        public override bool ChangeableInventory
        {
            get { return false; }
        }
    }
}
