/*
 * A pooled drop-down row that shows a store item's name and sprite. It can also mark purchase
 * progress with a full icon or an "n/count" label.
 */
using Planet.Model.Store;
using Planet.View.Shared.DropDown.DropDownItem;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Store.SkinList.SkinListDropDown.SkinListDropDownItem
{
    internal class SkinListDropDownItem : DropDownItem<IExchangeStoreItem>, ISkinListDropDownItem
    {
        [Specify("PurchasedAmount")]
        private UILabel _purchasedAmount;

        [Specify("PurchasedIcon")]
        private UISprite _purchasedIcon;

        public SkinListDropDownItem(
            [Resource("Prefabs/View/Store/SkinList/SkinListDropDownItem")]
            TestableGameObject obj)
            : base(obj)
        {
        }

        /// <summary>
        /// Both marks are hidden each time a row comes from the pool, so a reused row shows none
        /// from its last item.
        /// </summary>
        public override void OnGetFromPool()
        {
            base.OnGetFromPool();

            _purchasedIcon.enabled = false;
            _purchasedAmount.enabled = false;
        }

        public void Initialize(ITransform parent, IExchangeStoreItem model, int purchasedAmount = -1, int count = -1)
        {
            Initialize(parent, model, model.Name, model.Sprite);

            // The default -1 values skip the marks. Example: 3 of 3 shows the icon, and 2 of 5
            // shows "2/5".
            if (purchasedAmount > 0 && count > 0)
            {
                if (purchasedAmount == count)
                {
                    _purchasedIcon.enabled = true;
                }
                else
                {
                    _purchasedAmount.text = string.Format("{0}/{1}", purchasedAmount, count);
                    _purchasedAmount.enabled = true;
                }
            }
        }
    }
}
