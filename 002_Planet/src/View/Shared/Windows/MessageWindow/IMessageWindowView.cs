/*
 * Message window taking a title, text, optional button label and an optional line limit that
 * defaults to 0.
 */
using Uniject;

namespace Planet.View.Shared.Windows.MessageWindow
{
    public interface IMessageWindowView : ITestableComponent, IInteractableView, IOffsettableView, IModalView
    {
        void SetParameters(string windowName, string messageText, string negativeButton = null, int maxLinesCount = 0);
    }
}
