/*
 * Survival-mode inventory with 36 main slots that reports ChangeableInventory true. The main array
 * is allocated after the base constructor has built the armor slots and hot bar.
 */
namespace Planet.Model.Inventory
{
    using Planet.Model.Map.Item;

    public class InventorySurvival : InventoryPlayer, IInventorySurvival
    {
        public const int MaxSurvivalInventorySize = 36;

        public InventorySurvival()
        {
            MainInventory = new ItemStack[MaxSurvivalInventorySize];
        }

        public override int MaxInventorySize { get { return MaxSurvivalInventorySize; } }

        public override bool ChangeableInventory
        {
            get { return true; }
        }
    }
}
