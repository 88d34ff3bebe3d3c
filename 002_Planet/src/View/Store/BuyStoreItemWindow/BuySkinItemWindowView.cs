/*
 * Purchase dialog for a skin, showing the price and a player icon built from a skin-pack texture
 * and an offset. While the left mouse button is held, the icon rotates each frame by the
 * horizontal mouse movement. The window is placed 200 units back on z at construction.
 */
using Planet.Enums;
using Planet.Model.Store;
using Planet.View.Shared.PlayerIcon;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.UIRootInheritor;

using UnityEngine;

using Uniject;
using Uniject.Impl;

namespace Planet.View.Store.BuyStoreItemWindow
{
    internal sealed class BuySkinItemWindowView : DialogWindowView, IBuySkinItemWindowView
    {
        /// <summary>
        /// The negative sign turns the icon opposite to the mouse's X axis. Example: axis 0.5 and
        /// deltaTime 0.016 give a rotation of -8.
        /// </summary>
        private const float RotationSpeed = -1000f;
        
        [Specify("InnerBackground/PriceLabel")]
        private UILabel _priceLabel;

        [Specify("InnerBackground/PlayerIcon", CreateIfMissing = true)]
        private PlayerIcon _playerIcon;

        public BuySkinItemWindowView(
            [Resource("Prefabs/View/Store/SkinList/BuySkinItemWindow", ScenePath = "UI Root/ModalWindowsPanel")]
            TestableGameObject obj,
            IUIRootInheritor inheritor)
            : base(obj, inheritor)
        {
            // Vector3.back is (0, 0, -1), so the window sits at z = -200.
            Position = Vector3.back * 200;
        }

        public void Show(IExchangeStoreItem purchaseStoreItem, Texture2D skinPackTexture, Vector2 textureOffset)
        {
            _priceLabel.text = purchaseStoreItem.PriceString;

            // The null message hides the message label, because MessageWindowView sets its font
            // size to 0.
            SetParameters(purchaseStoreItem.Name, null, LangResources.Store.Buy, LangResources.Windows.Close);

            _playerIcon.Initialize(skinPackTexture, textureOffset);
        }

        public override void Update()
        {
            // Input here is UnityEngine.Input, since this class does not derive from
            // InputWindowView.
            if (Input.GetMouseButton(0))
            {
                _playerIcon.Rotate(Input.GetAxis("Mouse X") * RotationSpeed * Time.deltaTime);
            }

            base.Update();
        }
    }
}
