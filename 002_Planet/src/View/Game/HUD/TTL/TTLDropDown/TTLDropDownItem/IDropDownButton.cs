/*
 * Generic drop-down button that is pooled, releasable and instantiated at runtime; Initialize
 * attaches it to a parent and binds its model, name and sprite name.
 */
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Planet.View.Shared.DropDown.DropDownItem;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Game.HUD.TTL.TTLDropDown.TTLDropDownItem
{
    public interface IDropDownButton< T > : IReleasable,
                                            ITestableComponent,
                                            IPoolable,
                                            IDropDownItem< T >,
                                            IRuntimeInstantiatedItem
    {
        void Initialize( ITransform parent, T model, string name, string spriteName );
    }
}
