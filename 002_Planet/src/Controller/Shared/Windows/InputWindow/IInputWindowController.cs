/*
 * Input dialog contract whose Closed reports the button and a string; its two Show variants are
 * chunk title input and username input.
 */
namespace Planet.Controller.Shared.Windows.InputWindow
{
    using System;

    using Planet.Enums.View;

    public interface IInputWindowController : IInteractableViewController, IModalBaseViewController, IViewController
    {
        event Action<WindowButtonType, string> Closed;

        void ShowChunkTitleInputDialog(string currentName);

        /// <summary>
        /// maxChars is supplied by the caller, and showMessage defaults to true.
        /// </summary>
        void ShowUsernameInput(string nickname, int maxChars, bool showMessage = true);
    }
}
