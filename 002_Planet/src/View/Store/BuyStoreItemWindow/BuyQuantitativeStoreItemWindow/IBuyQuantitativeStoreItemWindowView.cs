/*
 * Purchase window, internal by default, for a store item bought in an amount: Show takes the item
 * and an amount, and Closed reports the button type with an int.
 */
using System;
using Planet.Enums.View;
using Planet.Model.Store;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.MessageWindow;
using Uniject;

namespace Planet.View.Store.BuyStoreItemWindow.BuyQuantitativeStoreItemWindow
{
    interface IBuyQuantitativeStoreItemWindowView : ITestableComponent, IInteractableView, IOffsettableView, IDialogWindowView, IMessageWindowView, IBuyStoreItemWindowView
    {
        event Action<WindowButtonType, int> Closed;
        void Show(IExchangeStoreItem exchangeStoreItem, int amount);
    }
}
