/*
 * Defines the crafting window contract. The window raises events for clicks on the craft button, a
 * craft group button and a recipe row, and the caller feeds it lists of recipe and craft button
 * view models. Initialize takes both the recipe models and the tool buttons, while SetRecipesList,
 * UpdateCraftButton and UpdateView replace what is shown afterwards.
 */
using System;
using Planet.Enums;
using Planet.Model.Craft;
using Planet.Model.View.Game.Toolbox.CraftWindow;
using Planet.View.Shared.ToolButton;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Game.Toolbox.CraftWindow
{
    public interface ICraftWindowView : IReleasable, ITestableComponent, IToolboxViewBase
    {
        event Action<IRecipe> CraftButtonClicked;
        event Action<CraftGroup> CraftTypeButtonClicked;
        event Action<IRecipe> RecipeListItemClicked;

        CraftGroup SelectedCraftGroup { get; }
        ITransform CraftButton { get; }

        /// <summary>
        /// Exposes the transform of the button for a given craft group; CraftButton does the same
        /// for the craft button.
        /// </summary>
        ITransform GetCraftGroupButton(CraftGroup craftGroup);
        void EnableCraftButton();
        void Initialize(System.Collections.Generic.IList<ICraftRecipesListViewModel> model, IToolButton[] toolButtons);
        void ShowArmorCraftButton(bool isShow);
        void InitializeRecipesList(System.Collections.Generic.IList<ICraftRecipesListViewModel> craftRecipesListViewModels);
        void SetRecipesList(System.Collections.Generic.IList<ICraftRecipesListViewModel> model);
        void UpdateCraftButton(System.Collections.Generic.IList<ICraftButtonViewModel> craftButtonModel);
        /// <summary>
        /// Takes the same two model lists that UpdateCraftButton and SetRecipesList take one at a
        /// time.
        /// </summary>
        void UpdateView(System.Collections.Generic.IList<ICraftButtonViewModel> craftButtonModel, System.Collections.Generic.IList<ICraftRecipesListViewModel> craftRecipesListViewModel);
    }
}
