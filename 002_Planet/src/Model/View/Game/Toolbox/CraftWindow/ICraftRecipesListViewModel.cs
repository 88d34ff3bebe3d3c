/*
 * Row model for the craft recipe list, carrying a recipe, a craftability flag and an item count
 * that are all passed in through InitModel.
 */
using Planet.Enums;
using Planet.Model.Craft;
using Planet.View.Entity;

namespace Planet.Model.View.Game.Toolbox.CraftWindow
{
    public interface ICraftRecipesListViewModel
    {
        IRecipe Recipe { get; }

        bool CanBeCrafted { get; }

        int Count { get; }

        void InitModel(IRecipe recipe, bool canBeCrafted, int itemCount);
    }
}
