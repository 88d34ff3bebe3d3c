/*
 * A craft recipe made of component stacks, a result stack, a group and an id, a workbench flag and
 * a metadata-check flag; CanBeCrafted tests it against a player inventory controller.
 */
using Planet.Controller.Inventory;
using Planet.Enums;
using Planet.Model.Map.Item;

namespace Planet.Model.Craft {
    public interface IRecipe {
        bool RequiresWorkbench { get;}
        ItemStack[] Components { get; }
        CraftGroup CraftGroup { get; }
        int RecipeId { get; }
        ItemStack CraftingResult { get; }
        string Description { get; }
        bool CheckMetadata { get; }
        bool CanBeCrafted(IPlayerInventoryController inventoryController);
    }
}
