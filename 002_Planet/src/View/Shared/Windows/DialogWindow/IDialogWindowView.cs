/*
 * Base dialog window: SetParameters takes a title, message and optional positive and negative
 * labels, and Closed reports which WindowButtonType closed it.
 */
using System;
using Planet.Enums.View;
using Planet.View.Shared.Windows.MessageWindow;
using Uniject;

namespace Planet.View.Shared.Windows.DialogWindow
{
    public interface IDialogWindowView : ITestableComponent, IInteractableView, IOffsettableView, IModalView, IMessageWindowView
    {
        event Action<WindowButtonType> Closed;

        void SetParameters(string windowName, string messageText, string positiveButton = null,
            string negativeButton = null);
    }
}
