/*
 * Chat input window that combines the dialog, message and input window contracts; its Closed event
 * reports the button type, entered text and color, and SetParameters takes a color and a character
 * limit defaulting to 0.
 */
using System;
using Planet.Enums.View;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.InputWindow;
using Planet.View.Shared.Windows.MessageWindow;
using UnityEngine;
using Uniject;

namespace Planet.View.Shared.Windows.ChatInputWindow
{
    public interface IChatInputWindowView : ITestableComponent, IInteractableView, IOffsettableView, IDialogWindowView, IMessageWindowView, IInputWindowView, IModalView
    {
        event Action<WindowButtonType, string, Color> Closed;
        void SetParameters(Color color, int maxChars = 0);
    }

}
