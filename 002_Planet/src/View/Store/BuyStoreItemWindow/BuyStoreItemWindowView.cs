/*
 * Purchase dialog for an exchange item, showing its icon and price, with its name as the title and
 * Buy and Close buttons. If the icon's atlas has no sprite under the item's name, a default sprite
 * is shown instead.
 */
using Planet.Enums;
using Planet.Model.Store;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.UIRootInheritor;

using Uniject;
using Uniject.Impl;

namespace Planet.View.Store.BuyStoreItemWindow
{
    internal class BuyStoreItemWindowView : DialogWindowView, IBuyStoreItemWindowView
    {
        private const string DefaultSpriteName = "ExchangeItems/Default";

        [Specify("InnerBackground/IconSprite")]
        private UISprite _iconSprite;

        public BuyStoreItemWindowView(
            [Resource("Prefabs/View/Store/BuyStoreItemWindow", ScenePath = "UI Root/ModalWindowsPanel")]
            TestableGameObject obj,
            IUIRootInheritor inheritor)
            : base(obj, inheritor)
        {
        }

        /// <summary>
        /// Protected so BuyQuantitativeStoreItemWindowView can overwrite it with amount × cost.
        /// </summary>
        [Specify("InnerBackground/PriceLabel")]
        protected UILabel PriceLabel { get; set; }

        public void Show(IExchangeStoreItem exchangeStoreItem)
        {
            PriceLabel.text = exchangeStoreItem.PriceString;
            _iconSprite.spriteName = exchangeStoreItem.Sprite;

            // The name is assigned first and then looked up in the atlas. A missing sprite
            // switches the icon to the default.
            if (_iconSprite.atlas.GetSprite(exchangeStoreItem.Sprite) == null)
            {
                _iconSprite.spriteName = DefaultSpriteName;
            }

            // The null message hides the message label.
            SetParameters(exchangeStoreItem.Name, null, LangResources.Store.Buy, LangResources.Windows.Close);
        }
    }
}
