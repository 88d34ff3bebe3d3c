/*
 * Screenshot dialog: Show takes a Texture2D, and Closed returns the button, a string and a
 * Texture2D.
 */
namespace Planet.Controller.Shared.Windows.ScreenshotWindow
{
    using System;

    using Planet.Controller.Shared.Windows.InputWindow;
    using Planet.Enums.View;

    using UnityEngine;

    public interface IScreenshotWindowController : IInteractableViewController, IModalBaseViewController, IViewController, IInputWindowController
    {
        event Action<WindowButtonType, string, Texture2D> Closed;

        void Show(Texture2D texture);
    }
}
