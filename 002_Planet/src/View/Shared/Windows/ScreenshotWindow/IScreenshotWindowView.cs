/*
 * Screenshot window built on the input dialog contracts; SetParameters takes the texture, and
 * Closed reports the button type, a string and a Texture2D.
 */
using System;
using Planet.Enums.View;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.InputWindow;
using Planet.View.Shared.Windows.MessageWindow;
using UnityEngine;
using Uniject;

namespace Planet.View.Shared.Windows.ScreenshotWindow
{
    public interface IScreenshotWindowView : ITestableComponent, IInteractableView, IOffsettableView, IDialogWindowView, IMessageWindowView, IInputWindowView, IModalView
    {
        event Action<WindowButtonType, string, Texture2D> Closed;
        void SetParameters(Texture2D texture);
    }
}
