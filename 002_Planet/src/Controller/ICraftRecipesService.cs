/*
 * Recipe contract: full and simple recipe lists, filtering by type, lookup by recipe or item id,
 * crafting, and a CraftRecipe event carrying an int.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Craft;

namespace Planet.Controller
{
    public interface ICraftRecipesService
    {
        event Action<int> CraftRecipe;

        List<IRecipe> SimpleRecipes { get; }
        List<IRecipe> AllRecipes { get; }

        void Craft(IRecipe recipe);

        List<IRecipe> GetRecipes(CraftRecipeType recipeType);
        IRecipe GetRecipeById(int recipeId);
        IRecipe GetRecipeByItemId(int itemId);
    }
}
