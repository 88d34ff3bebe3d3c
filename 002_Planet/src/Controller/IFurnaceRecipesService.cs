/*
 * Furnace recipe contract: classifies item stacks as source or fuel, finds smelting recipes and
 * results, and describes a recipe by its result item id.
 */
using Planet.Model.Craft;
using Planet.Model.Map.Item;

namespace Planet.Controller
{
    public interface IFurnaceRecipesService
    {
        string GetDescriptionRecipe(short resultItemId);
        bool ItemIsSource(ItemStack itemStack);
        IRecipe GetSmeltingRecipe(ItemStack itemStack);
        ItemStack GetSmeltingResult(ItemStack itemStack);
        bool ItemIsFuel(ItemStack itemStack);
    }
}
