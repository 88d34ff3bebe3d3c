/*
 * Releasable factory that creates craft list items and dummy items under a parent transform. It
 * keeps the items enumerable and indexable by int, reports a Length, and can clear them.
 */
using System.Collections.Generic;
using Planet.Model.Craft;
using Planet.View.Game.Toolbox.CraftWindow.Components.CraftListItem;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Factory.CraftListItemFactory
{
    public interface ICraftListItemFactory : IReleasable, IEnumerable< ICraftListItem >
    {
        void ClearItems();

        ICraftListItem CreateCraftListItem( ITransform parent, string name, int itemCount, IRecipe recipe, bool canBeCrafted, float size, UIScrollView uiScrollView );

        ICraftListItem CreateDummy( ITransform parent );

        ICraftListItem this[ int key ] { get; }

        int Length { get; }
    }
}
