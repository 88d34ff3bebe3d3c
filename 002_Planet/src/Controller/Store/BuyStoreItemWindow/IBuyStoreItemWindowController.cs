/*
 * Basic store purchase dialog: Show takes an IExchangeStoreItem, and results arrive through the
 * inherited dialog events.
 */
namespace Planet.Controller.Store.BuyStoreItemWindow
{
    using Planet.Controller.Shared.Windows.DialogWindow;
    using Planet.Model.Store;

    public interface IBuyStoreItemWindowController : IInteractableViewController, IModalBaseViewController, IViewController, IDialogWindowController
    {
        void Show(IExchangeStoreItem exchangeStoreItem);
    }
}
