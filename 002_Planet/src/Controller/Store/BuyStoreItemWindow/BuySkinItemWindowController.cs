/*
 * Buy window for a skin pack. Show records the offered item in Model, opens the window, then hands
 * the item, pack texture and texture offset to the view. ShowAds is overridden to false.
 */
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Enums.View;
using Planet.Model.Store;
using Planet.View;
using Planet.View.Store.BuyStoreItemWindow;
using UnityEngine;

namespace Planet.Controller.Store.BuyStoreItemWindow
{
    internal class BuySkinItemWindowController : DialogWindowController, IBuySkinItemWindowController
    {
        #region Fields

        private readonly IBuySkinItemWindowView _view;

        #endregion

        #region Con(De)structors

        public BuySkinItemWindowController(IViewStack viewStack, IBuySkinItemWindowView view, IModalViewStack modalViewStack,
            IAdsToolsController adsToolsController)
            : base(viewStack, view, modalViewStack, adsToolsController)
        {
            _view = view;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Holds the item from the latest Show and stays set after the window closes. It is null
        /// before the first Show.
        /// </summary>
        public IExchangeStoreItem Model { get; private set; }

        public void Show(IExchangeStoreItem purchaseStoreItem, Texture2D skinPackTexture, Vector2 textureOffset)
        {
            Model = purchaseStoreItem;
            // Unlike the other Show methods here, ShowView runs before the view receives its data.
            ShowView();
            _view.Show(purchaseStoreItem, skinPackTexture, textureOffset);
        }

        protected override bool ShowAds
        {
            //Здесь реклама не нужна.
            get { return false; }
        }

        #endregion
    }
}
