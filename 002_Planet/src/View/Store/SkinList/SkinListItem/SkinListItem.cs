/*
 * Shows one skin of a pack as a store list entry: a player icon plus a name, a price, a coin icon
 * and a selection sprite found in its prefab. Initialize first runs the base icon setup keyed by
 * the model's Id, then fills the labels from the model, and last draws the skin from the pack
 * texture at the given offset. The purchased state lives only in label visibility.
 */
using Planet.Model.Store;
using Planet.Tools.Extensions;
using Planet.View.Shared.PlayerIcon;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Store.SkinList.SkinListItem
{
    internal class SkinListItem : PlayerIcon,
        ISkinListItem
    {
        [Specify]
        private UISprite _background;

        [Specify("CoinIcon")]
        private UISprite _coinIcon;

        [Specify("NameLabel")]
        private UILabel _nameLabel;

        [Specify("PriceLabel")]
        private UILabel _priceLabel;

        [Specify("Selection")]
        private UISprite _selection;

        public SkinListItem([Resource("Prefabs/View/Store/SkinList/SkinListItem")] TestableGameObject obj)
            : base(obj)
        {
        }

        public IExchangeStoreItem Model { get; private set; }

        public bool Purchased
        {
            get { return !_priceLabel.enabled; }
            // Hiding both the price and the coin icon marks the skin as owned, while the getter
            // reads only the price label.
            set { _coinIcon.enabled = _priceLabel.enabled = !value; }
        }

        public bool Selected
        {
            get { return _selection.enabled; }
            set { _selection.enabled = value; }
        }

        public int Width {
            get { return _background.width; }
        }

        public void Initialize(ITransform parent, Texture2D skinPackTexture, Vector2 offset, IExchangeStoreItem model)
        {
            Initialize(parent, model.Id.ToString());

            Purchased = model.Purchased;
            _nameLabel.text = model.Name;
            _priceLabel.text = model.PriceString;
            Model = model;

            Initialize(skinPackTexture, offset);
        }
    }
}
