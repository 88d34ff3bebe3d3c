/*
 * Builds crafting and furnace recipes, returning null instead of a recipe when the result or any
 * component fails validation. Each creator runs the same check, then picks the crafting tool and
 * description prefix passed to Recipe. The check reads the block-id set from the injected protocol
 * settings, so those settings must be loaded before recipes are made.
 */
namespace Planet.Model.Craft
{
    using Planet.Enums;
    using Planet.Model.Map.Item;
    using Planet.Model.Options;

    public class RecipeFactory : IRecipeFactory
    {
        private const string CraftDescriptionPrefix = "CraftRecipe";
        private const string FurnaceDescriptionPrefix = "FurnaceRecipe";

        private readonly ISetupProtocolSettings _setupProtocolSettings;

        public RecipeFactory(ISetupProtocolSettings setupProtocolSettings)
        {
            _setupProtocolSettings = setupProtocolSettings;
        }

        public IRecipe CreateSimpleRecipe(ItemStack result, CraftGroup craftGroup, int recipeId, bool checkMetadata, params ItemStack[] components)
        {
            return ValidateItemStack(result, components) ? new Recipe(result, craftGroup, CraftingTool.Inventory, CraftDescriptionPrefix, recipeId, checkMetadata, components) : null;
        }

        public IRecipe CreateWorkbenchRecipe(ItemStack result, CraftGroup craftGroup, int recipeId, bool checkMetadata, params ItemStack[] components)
        {
            return ValidateItemStack(result, components) ? new Recipe(result, craftGroup, CraftingTool.Workbench, CraftDescriptionPrefix, recipeId, checkMetadata, components) : null;
        }

        public IRecipe CreateFurnaceRecipe(ItemStack result, ItemStack component)
        {
            return ValidateItemStack(result, new[] { component }) ? new Recipe(result, FurnaceDescriptionPrefix, component) : null;
        }

        /// <summary>
        /// An item id below 256 must appear in ValidBlockTypes, ids of 256 and above pass without
        /// lookup, and a null Item fails. For example, a result with id 300 and a component with id
        /// 12 missing from the set yields false, so the creator returns null.
        /// </summary>
        private bool ValidateItemStack(ItemStack itemStack, params ItemStack[] components)
        {
            if (itemStack.Item == null) return false;
            if (itemStack.Item.Id < 256 && !_setupProtocolSettings.ValidBlockTypes.Contains(itemStack.Item.Id)) return false;

            for (int i = 0; i < components.Length; i++)
            {
                if (components[i].Item == null || (components[i].Item.Id < 256 && !_setupProtocolSettings.ValidBlockTypes.Contains(components[i].Item.Id))) return false;
            }
            return true;
        }
    }
}
