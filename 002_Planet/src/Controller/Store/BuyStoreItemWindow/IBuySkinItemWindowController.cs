namespace Planet.Controller.Store.BuyStoreItemWindow
{
    using Planet.Controller.Shared.Windows.DialogWindow;
    using Planet.Model.Store;

    using UnityEngine;

    public interface IBuySkinItemWindowController : IInteractableViewController, IModalBaseViewController, IViewController, IDialogWindowController
    {
        IExchangeStoreItem Model { get; }

        /// <summary>
        /// Despite its name, skinPackName is a Texture2D.
        /// </summary>
        void Show(IExchangeStoreItem purchaseStoreItem, Texture2D skinPackName, Vector2 textureOffset);
    }
}
