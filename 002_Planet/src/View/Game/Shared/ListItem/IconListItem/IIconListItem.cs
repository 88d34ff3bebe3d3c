/*
 * List item that also shows an icon set by sprite name.
 */
using Planet.Tools.Pool;
using Uniject;

namespace Planet.View.Game.Shared.ListItem.IconListItem
{
    public interface IIconListItem : ITestableComponent,
                                     IPoolable,
                                     IListItem
    {
        void SetIconSpriteName( string value );
    }
}
