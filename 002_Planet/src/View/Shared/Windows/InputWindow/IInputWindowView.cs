/*
 * Input dialog: SetParameters sets the title, message, initial text and labels, with an optional
 * character limit, focus and TrueType font flag; InputText reads the entry and
 * SetValidationSymbols takes any number of characters.
 */
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.MessageWindow;
using Uniject;

namespace Planet.View.Shared.Windows.InputWindow
{
    public interface IInputWindowView : ITestableComponent, IInteractableView, IOffsettableView, IDialogWindowView, IMessageWindowView
    {
        string InputText { get; }
        string InputDefaultText { set; }
        void SetValidationSymbols(params char[] validationSymbols);

        void SetParameters(string windowName, string message, string inputText, string positiveButton,
            string negativeButton, int maxChars = 0, bool focus = false, bool trueTypeFont = false);
    }
}
