/*
 * Chat input dialog built on the input window contract; its Closed hides the inherited event and
 * adds a Color to the button and text.
 */
namespace Planet.Controller.Shared.Windows.ChatInputWindow
{
    using System;

    using Planet.Controller.Shared.Windows.InputWindow;
    using Planet.Enums.View;

    using UnityEngine;

    public interface IChatInputWindowController : IInteractableViewController, IModalBaseViewController, IViewController, IInputWindowController
    {
        event Action<WindowButtonType, string, Color> Closed;
        void ShowChatInput();
    }
}
