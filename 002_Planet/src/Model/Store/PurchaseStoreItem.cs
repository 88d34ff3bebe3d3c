/*
 * A store entry for a real-money product that merges the server's pProduct with the platform
 * store's PurchasableItem. The display price prefers the store's localized string over the
 * server's string. The numeric Price tries three sources in turn: the store's local-currency
 * amount, then the display string parsed as currency, then the server price if the result is still
 * zero. Name is built from the revenue amount rather than stored.
 */
using System;
using System.Globalization;

using Planet.Enums;
using Planet.Tools;

using UnityEngine;

namespace Planet.Model.Store
{
    internal class PurchaseStoreItem : StoreItem, IPurchaseStoreItem
    {
        private readonly string _priceString;

        public PurchaseStoreItem(protocol.pProduct product, PurchasableItem purchasableItem) : base(product.id, null, product.revenue_amount)
        {
            Sku = purchasableItem.Id;
            _priceString = !string.IsNullOrEmpty(purchasableItem.localizedPriceString)
                ? purchasableItem.localizedPriceString
                : product.price_string;
            // A parse failure is logged together with the string that failed and leaves Price at
            // 0, which the zero check below then replaces with product.price.
            try
            {
                Price = purchasableItem.priceInLocalCurrency != 0
                    ? Convert.ToSingle(purchasableItem.priceInLocalCurrency)
                    : float.Parse(_priceString, NumberStyles.Currency, CultureInfo.CurrentCulture);
            }
            catch (Exception ex)
            {
                Logger.LogError(Logger.LogComponents.Store, "Initial string: " + _priceString);
                Logger.LogException(Logger.LogComponents.Store, ex);
            }
            if (Math.Abs(Price) < float.Epsilon)
                Price = product.price;
            Sprite = string.Format("PurchaseItems/{0}", product.price_string);
            IsVisible = product.is_visible;
        }

        public int BonusAmount { get; private set; }
        public bool IsVisible { get; private set; }
        public float Price { get; private set; }
        public string Sku { get; private set; }
        public override string PriceString { get { return _priceString; } }

        /// <summary>
        /// Gives the bonus as the percentage of revenue above Price times ratio. With revenue 1200,
        /// Price 10 and ratio 100, the excess is 200, so ceil(200 / 1000 × 100) = 20. A result of
        /// 19 becomes 20, because (19 + 1) % 10 is 0. If revenue is not more than 0.001 above Price
        /// × ratio, BonusAmount keeps its previous value.
        /// </summary>
        public void SetBonusAmount(float ratio)
        {
            var left = RevenueAmount - Price * ratio;
            if (!(left > 0.001f)) return;
            var bonusPercent = MathU.CeilToInt(left / (Price * ratio) * 100);
            var roundDif = (bonusPercent + 1) % 10 != 0 ? 0 : 1;
            BonusAmount = bonusPercent + roundDif;
        }

        public override string Name { get { return string.Format("{0} {1}", RevenueAmount, LangResources.Store.Coins); } }
    }
}
