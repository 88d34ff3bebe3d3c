/*
 * Extends the crafting window with a settable current recipe and a transform exposed for that
 * recipe.
 */
using Planet.Model.Craft;
using Uniject.Impl;

namespace Planet.View.Game.Toolbox.CraftWindow
{
    public interface ITutorialCraftWindowView : ICraftWindowView
    {
        UnityTransform CurrentRecipeTransform { get; }
        void SetCurrentRecipe(IRecipe recipe);
    }
}
