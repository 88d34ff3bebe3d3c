/*
 * A pooled store tile for one item, either a real-money purchase or a coin exchange. Initialize
 * first resets every part to its default and then branches on the model type. Purchases can show a
 * bonus badge. Exchanges show a price, an owned tick, an owned-of-total count, a quantity or no
 * price, depending on type and purchase state. Clicking the background raises Clicked with the
 * current model, and OnPutToPool drops all subscribers so a reused tile calls no old handlers.
 */
using System;
using Planet.Enums;
using Planet.Enums.Store;
using Planet.Enums.View.Store;
using Planet.Model.Store;
using Planet.Service.Audio;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.Shared;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using SetAfterDirection = Planet.Tools.Extensions.SetAfterDirection;

namespace Planet.View.Store.StoreItem
{
    internal class StoreItemView : RuntimeInstantiatedItem,
        IStoreItemView
    {
        [Specify]
        private UISprite _background;

        [Specify("BonusAmount/Label")]
        private UILabel _bonusAmountLabel;

        [Specify("BonusAmount")]
        private UISprite _bonusAmountSprite;

        [Specify("ItemIcon")]
        private UISprite _itemIcon;

        [Specify("NameLabel")]
        private UILabel _nameLabel;

        /// <summary>
        /// Fallback icons used when the model's sprite name is not in the atlas, one for each item
        /// kind.
        /// </summary>
        private const string ExchangeDefaultSpriteName = "ExchangeItems/Default";
        private const string PurchaseDefaultSpriteName = "PurchaseItems/$0.99";

        [Specify("PriceIcon")]
        private UISprite _priceIcon;

        [Specify("PriceLabel")]
        private UILabel _priceLabel;

        [Specify("PurchasedAmount")]
        private UILabel _purchasedAmount;

        [Specify("PurchasedIcon")]
        private UISprite _purchasedIcon;

        /// <summary>
        /// Anchors the price label along the bottom of the background, used when it spans the tile
        /// instead of sitting next to the price icon.
        /// </summary>
        private readonly AnchorAbsolute _defaultLabelAnchor;
        /// <summary>
        /// Font size from the prefab, restored on every Initialize because skin packs set it to 20.
        /// </summary>
        private readonly int _initialLabelSize;

        public StoreItemView([Resource("Prefabs/View/Store/StoreItem")] TestableGameObject obj)
            : base(obj)
        {
            UIEventListener.Get(_background.gameObject).onClick += go => BackgroundOnClick();
            _defaultLabelAnchor = new AnchorAbsolute(_background, 20, -20, 18, 46, NGUIExtensions.AnchorRelative.LeftRightBottom);
            _initialLabelSize = _priceLabel.fontSize;
        }

        public IStoreItem StoreItem { get; private set; }

        public event Action<IStoreItem> Clicked;

        public void OnGetFromPool()
        {
            Enabled = true;
        }

        public void OnPutToPool()
        {
            Clicked = null;
            Enabled = false;
        }

        public void Initialize(ITransform parent, IStoreItem model, int purchasedAmount = -1, int count = -1)
        {
            base.Initialize(parent, model.Id.ToString());

            _nameLabel.text = model.Name;
            _priceLabel.text = model.PriceString;
            StoreItem = model;

            _itemIcon.spriteName = model.Sprite;

            // Resets the state an earlier use of this pooled tile may have left behind.
            _bonusAmountSprite.gameObject.SetActive(false);

            _purchasedIcon.enabled = false;

            _purchasedAmount.enabled = false;

            _priceLabel.enabled = true;

            _priceLabel.fontSize = _initialLabelSize;

            var purchase = model as IPurchaseStoreItem;

            if (purchase == null)
            {
                // Any model that is not a purchase is cast as an exchange, and any other type
                // throws an InvalidCastException here.
                var exchange = (IExchangeStoreItem) model;

                var isSkinPack = exchange.Type == ClientExchangeType.SkinPack;

                if (exchange.Purchased)
                {
                    _priceIcon.enabled = false;
                    _purchasedIcon.enabled = true;
                    _priceLabel.SetUnifiedAnchor(_defaultLabelAnchor);
                    // Owned skin packs keep the label visible, because the skin pack branch below
                    // gives it the pack text.
                    if (!isSkinPack)
                    {
                        _priceLabel.enabled = false;
                    }
                }
                else
                {
                    if (!isSkinPack)
                    {
                        _priceIcon.enabled = true;

                        // Detaches the label and centres it horizontally beside the price icon.
                        _priceLabel.SetAnchor((GameObject) null);
                        _priceLabel.cachedTransform.localPosition = new Vector2(0, _priceLabel.cachedTransform.localPosition.y);

                        // Price text longer than five characters gets a fixed width of 70 and
                        // shrinks to fit, while shorter text resizes freely.
                        if (_priceLabel.text.Length > 5)
                        {
                            _priceLabel.width = 70;
                            _priceLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
                        }
                        else
                        {
                            _priceLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
                        }
                    }
                }

                if (isSkinPack)
                {
                    _priceIcon.enabled = false;
                    _priceLabel.SetUnifiedAnchor(_defaultLabelAnchor);
                    _priceLabel.text = LangResources.Store.SkinPack;
                    _priceLabel.fontSize = 20;

                    // With both counts given, a complete set shows the owned icon and a partial
                    // one shows a count such as 3/5; the -1 defaults skip this step.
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
                else if (exchange is QuantitativeExchangeStoreItem)
                {
                    _purchasedIcon.enabled = false;
                    // Quantitative items show how many are owned, which is -1 when the caller
                    // passed no amount.
                    _purchasedAmount.text = purchasedAmount.ToString();
                    _purchasedAmount.enabled = true;
                }
                else if (exchange.Type == ClientExchangeType.RentChunk)
                {
                    _purchasedIcon.enabled = false;
                    _priceLabel.enabled = false;
                }
            }
            else
            {
                _priceIcon.enabled = false;
                _priceLabel.SetUnifiedAnchor(_defaultLabelAnchor);
                // The badge, hidden above, is shown only for a positive bonus.
                if (purchase.BonusAmount > 0)
                {
                    _bonusAmountSprite.gameObject.SetActive(true);
                    _bonusAmountLabel.text = string.Format(LangResources.Store.BonusAmount, purchase.BonusAmount);
                }
            }

            // Runs last, so the fallback replaces the sprite name set above.
            if (_itemIcon.atlas.GetSprite(model.Sprite) == null)
            {
                _itemIcon.spriteName = purchase == null ? ExchangeDefaultSpriteName : PurchaseDefaultSpriteName;
            }
        }

        protected virtual void OnClicked()
        {
            var handler = Clicked;
            if (handler != null) handler(StoreItem);
        }

        private void BackgroundOnClick()
        {
            OnClicked();
        }
    }
}
