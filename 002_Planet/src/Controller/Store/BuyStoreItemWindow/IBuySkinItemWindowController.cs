/*
 * Skin purchase window: Show takes the exchange item plus a skin pack texture and offset, and
 * Model exposes an IExchangeStoreItem.
 */
namespace Planet.Controller.Store.BuyStoreItemWindow
{
    using Planet.Controller.Shared.Windows.DialogWindow;
    using Planet.Model.Store;

    using UnityEngine;

    public interface IBuySkinItemWindowController : IInteractableViewController, IModalBaseViewController, IViewController, IDialogWindowController
    {
        IExchangeStoreItem Model { get; }

        void Show(IExchangeStoreItem purchaseStoreItem, Texture2D skinPackTexture, Vector2 textureOffset);
    }
}
