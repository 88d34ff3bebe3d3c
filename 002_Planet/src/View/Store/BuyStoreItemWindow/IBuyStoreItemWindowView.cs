/*
 * Purchase window contract whose Show takes a single exchange store item; the quantitative
 * purchase window extends it.
 */
using Planet.Model.Store;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.MessageWindow;
using Uniject;

namespace Planet.View.Store.BuyStoreItemWindow
{
    public interface IBuyStoreItemWindowView : ITestableComponent, IInteractableView, IOffsettableView, IDialogWindowView, IMessageWindowView
    {
        void Show(IExchangeStoreItem exchangeStoreItem);
    }
}
