/*
 * View model for one recipe row, set by InitModel: the recipe, whether it can be crafted, and a
 * count. ViewModelFactory supplies how many of the crafted item the player already holds.
 */
using Planet.Model.Craft;

namespace Planet.Model.View.Game.Toolbox.CraftWindow
{
    internal class CraftRecipesListViewModel : ICraftRecipesListViewModel
    {
        public CraftRecipesListViewModel()
        {
        }

        public bool CanBeCrafted { get; private set; }
        public int Count { get; private set; }
        public IRecipe Recipe { get; private set; }

        public void InitModel(IRecipe recipe, bool canBeCrafted, int itemCount)
        {
            Count = itemCount;
            CanBeCrafted = canBeCrafted;
            Recipe = recipe;
        }
    }
}
