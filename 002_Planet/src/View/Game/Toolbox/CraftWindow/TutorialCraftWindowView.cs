/*
 * A tutorial crafting window that extends the base one by exposing the background transform of the
 * row matching a recipe given through SetCurrentRecipe. The lookup runs in
 * FinishInitializeRecipesList, after the rows are built and before the base auto-selects the first
 * row. SetCurrentRecipe therefore has to be called before the list is built for the transform to
 * be found.
 */
using Planet.Controller;
using Planet.Model.Craft;
using Planet.Model.View.Game.Toolbox.CraftWindow;
using Planet.View.Factory.CraftListItemFactory;
using Planet.View.Game.HotbarView;
using Planet.View.Game.Toolbox.CraftWindow.Components.CraftListItem;
using Planet.View.Shared.ToolButton;
using Planet.View.UIRootInheritor;
using Uniject;
using UnityEngine;
using Uniject.Impl;

namespace Planet.View.Game.Toolbox.CraftWindow
{
    public class TutorialCraftWindowView : CraftWindowView, ITutorialCraftWindowView
    {
        /// <summary>
        /// This keeps its previous value when CurrentRecipe is null or no row matches.
        /// </summary>
        public UnityTransform CurrentRecipeTransform { get; private set; }
        public TutorialCraftWindowView([Resource("Prefabs/View/Game/Toolbox/Craft/CraftWindow", ScenePath = "UI Root/Game/Toolbox")] TestableGameObject obj, IUIRootInheritor uiRoot,
            IHotbarView hotbarView, IDelayedStartLauncher delayedStartLauncher, ICraftListItemFactory craftListItemFactory)
            : base(obj, uiRoot, hotbarView, delayedStartLauncher, craftListItemFactory)
        {
        }

        public void SetCurrentRecipe(IRecipe recipe)
        {
            CurrentRecipe = recipe;
        }

        protected override void FinishInitializeRecipesList()
        {
            if (CurrentRecipe != null)
            {
                foreach (var item in RecipesListItems)
                {
                    var cur = item.GetValue<Model.Craft.Recipe>();
                    // Rows are matched by RecipeId, not by reference.
                    if(cur.RecipeId != CurrentRecipe.RecipeId) continue;
                    CurrentRecipeTransform = new UnityTransform(item.Background.gameObject);
                    break;
                }
            }
            // The base then selects the first row and resets scrolling.
            base.FinishInitializeRecipesList();
        }
    }
}
