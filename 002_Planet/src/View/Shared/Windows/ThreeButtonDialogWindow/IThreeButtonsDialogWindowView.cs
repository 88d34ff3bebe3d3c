/*
 * Dialog with three buttons: SetParameters takes a title and message, with positive, negative and
 * neutral labels that all default to null.
 */
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.MessageWindow;
using Uniject;

namespace Planet.View.Shared.Windows.ThreeButtonDialogWindow
{
    public interface IThreeButtonsDialogWindowView : ITestableComponent, IInteractableView, IOffsettableView, IDialogWindowView, IMessageWindowView
    {
        void SetParameters(string windowName, string messageText,
            string positiveButton = null, string negativeButton = null, string neutralButton = null);
    }
}
