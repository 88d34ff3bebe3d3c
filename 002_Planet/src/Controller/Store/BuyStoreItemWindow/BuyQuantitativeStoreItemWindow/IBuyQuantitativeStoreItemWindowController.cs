/*
 * Internal buy-with-quantity window: it extends the public buy window with a Show overload that
 * takes an amount, and Closed returns the button and an int.
 */
namespace Planet.Controller.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow
{
    using System;

    using Planet.Controller.Shared.Windows.DialogWindow;
    using Planet.Enums.View;
    using Planet.Model.Store;

    internal interface IBuyQuantitativeStoreItemWindowController : IInteractableViewController, IModalBaseViewController, IViewController, IDialogWindowController, IBuyStoreItemWindowController
    {
        event Action<WindowButtonType, int> Closed;
        void Show(IExchangeStoreItem exchangeStoreItem, int amount);
    }
}
