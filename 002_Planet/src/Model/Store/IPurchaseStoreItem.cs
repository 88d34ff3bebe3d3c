/*
 * Extends IStoreItem with a price, a SKU, a visibility flag and a bonus amount set from a float
 * ratio.
 */
namespace Planet.Model.Store
{
    public interface IPurchaseStoreItem : IStoreItem
    {
        int BonusAmount { get; }

        float Price { get; }

        string Sku { get; }

        bool IsVisible { get; }

        void SetBonusAmount(float ratio);
    }
}
