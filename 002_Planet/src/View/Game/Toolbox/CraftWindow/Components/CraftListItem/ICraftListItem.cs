/*
 * Describes one row of the crafting recipe list, a poolable list item that wraps a tool button and
 * shows whether its recipe can be crafted.
 */
using Planet.Model.Atlas;
using Planet.Model.Craft;
using Planet.Model.View.Game.Toolbox.CraftWindow;
using Planet.Tools.Pool;
using Planet.View.Game.Shared.ListItem;
using Planet.View.Shared.ToolButton;
using UnityEngine;
using Uniject;

namespace Planet.View.Game.Toolbox.CraftWindow.Components.CraftListItem
{
    public interface ICraftListItem : ITestableComponent, IPoolable, IListItem
    {
        /// <summary>
        /// Write-only, so callers push craftability and selection state in but cannot read them
        /// back through this interface.
        /// </summary>
        bool CanBeCrafted { set; }
        bool Selected { set; }
        IToolButton ToolButton { get; }
        Transform Background { get; }
        float CalculateResultWidth(float labelWidth);
        /// <summary>
        /// Initialize binds the recipe, atlas, size, count, parent and scroll view in one call;
        /// Update later refreshes the row from a list view model.
        /// </summary>
        void Initialize(IRecipe recipe, IAtlas atlas, float size, int count, bool canBeCrafted, ITransform parent, string name, UIScrollView uiScrollView);
        void SetToolButton(IToolButton toolButton);
        float CalculatePrintedSize(string text);
        void Update(ICraftRecipesListViewModel model);
    }
}
