/*
 * Dialog with a checkbox: SetParameters adds checkbox text to the title and message, both button
 * labels are optional, and Value exposes the checkbox state.
 */
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.MessageWindow;
using Uniject;

namespace Planet.View.Shared.Windows.DialogCheckboxWindow
{
    public interface IDialogCheckboxWindowView : ITestableComponent, IInteractableView, IOffsettableView, IDialogWindowView, IMessageWindowView
    {
        bool Value { get; }
        void SetParameters(string windowName, string messageText, string checkboxText,
            string positiveButton = null, string negativeButton = null);
    }
}
