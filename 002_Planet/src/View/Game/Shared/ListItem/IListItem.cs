/*
 * Poolable list entry with text and a value read back by GetValue<T>. It is positioned relative to
 * another item with SetAfter or SetBefore, and it raises Clicked with itself as the argument.
 */
using System;
using Planet.Enums.View;
using Planet.Tools.Pool;
using Uniject;

namespace Planet.View.Game.Shared.ListItem
{
    public interface IListItem : ITestableComponent,
                                 IPoolable
    {
        event Action<IListItem> Clicked;
        string Text { get; }
        T GetValue<T>();
        void Initialize( ITransform parent, string name, string text, object value, FontType fontType, UIScrollView uiScrollView );
        void SetAfter( IListItem lastItem );
        void SetBefore( IListItem lastItem );
    }
}
