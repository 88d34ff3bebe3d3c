/*
 * Slider dialog, internal by default: SetParameters takes left and right messages, current,
 * minimum and maximum values, coins, price, item amount and button labels, plus an optional
 * character limit, focus, multi-line flag defaulting to true, and TrueType font flag.
 */
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.InputWindow;
using Planet.View.Shared.Windows.MessageWindow;
using Uniject;

namespace Planet.View.Shared.Windows.SliderWindow
{
    interface ISliderWindowView : ITestableComponent, IInteractableView, IOffsettableView, IDialogWindowView, IMessageWindowView, IInputWindowView, IModalView
    {
        void SetParameters(string windowName, string messageLeft, string messageRight, int currentValue,
            long coins, string positiveButton, string negativeButton, int minValue, int maxValue, long price, int itemsAmount, int maxChars = 0, bool focus = false, bool multiLine = true,
            bool trueTypeFont = false);
    }
}
