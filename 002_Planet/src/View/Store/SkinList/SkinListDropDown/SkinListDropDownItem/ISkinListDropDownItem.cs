/*
 * Drop-down row for exchange store items that adds an Initialize overload with a purchased amount
 * and count, both defaulting to -1.
 */
using Planet.Model.Store;
using Planet.View.Game.Shared;
using Planet.View.Shared.DropDown.DropDownItem;

namespace Planet.View.Store.SkinList.SkinListDropDown.SkinListDropDownItem
{
    public interface ISkinListDropDownItem : IDropDownItem<IExchangeStoreItem>, IRuntimeInstantiatedItem
    {
        void Initialize(Uniject.ITransform parent, IExchangeStoreItem model, int purchasedAmount = -1, int count = -1);
    }
}
