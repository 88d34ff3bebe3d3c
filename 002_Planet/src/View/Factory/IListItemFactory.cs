/*
 * Enumerable factory that creates list items with text, a value and a font, optionally placed at
 * the top. It can put all items back, or a given count from the first or the last.
 */
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.View.Game.Shared.ListItem;
using Uniject;

namespace Planet.View.Factory
{
    public interface IListItemFactory : IEnumerable<IListItem>
    {
        void Initialize();
        int Count { get; }
        IListItem CreateListItem( ITransform parent, string name, string text, object value, FontType unity, UIScrollView uiScrollView, bool putToTop = false );
        void PutAll();
        void PutFirst( int count );
        void PutLast( int count );
    }
}
