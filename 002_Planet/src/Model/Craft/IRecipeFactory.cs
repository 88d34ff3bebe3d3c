/*
 * Builds an IRecipe in three ways: simple and workbench recipes take any number of components
 * through params, while a furnace recipe takes exactly one component.
 */
using Planet.Enums;
using Planet.Model.Map.Item;

namespace Planet.Model.Craft {
    public interface IRecipeFactory {
        IRecipe CreateSimpleRecipe(ItemStack result, CraftGroup craftGroup, int recipeId, bool checkMetadata, params ItemStack[] components);
        IRecipe CreateWorkbenchRecipe(ItemStack result, CraftGroup craftGroup, int recipeId, bool checkMetadata, params ItemStack[] components);
        IRecipe CreateFurnaceRecipe(ItemStack result, ItemStack component);
    }
}
