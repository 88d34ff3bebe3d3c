/*
 * Chat message input window that adds a color picker to the base input window. Changing the
 * picker's color tints the input text right away. When the base window closes, its Closed event
 * becomes this class's Closed, carrying the button, the typed text and the picked color.
 * SetParameters fills in the localized title, buttons and placeholder, the character limit and the
 * starting color.
 */
using System;
using Planet.Controller;
using Planet.Enums.View;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using LangResources = Planet.Enums.LangResources;

namespace Planet.View.Shared.Windows.ChatInputWindow
{
    internal sealed class ChatInputWindowView : Shared.Windows.InputWindow.InputWindowView, IChatInputWindowView
    {
        #region Events

        public event Action<WindowButtonType, string, UnityEngine.Color> Closed;

        #endregion

        #region Fields

        [Specify("ColorPicker", CreateIfMissing = true)]
        private ColorPicker _colorPicker;

        #endregion

        #region .ctor

        public ChatInputWindowView(
            [Resource("Prefabs/View/Shared/Windows/ChatInputWindow", ScenePath = "UI Root/ModalWindowsPanel")]
            TestableGameObject obj, IDelayedStartLauncher delayedStartLauncher, IUIRootInheritor inheritor,
            [Resource("Fonts/TTF/Arial")] UnityEngine.Font unityFont,
            [Resource("Fonts/MolotFont")] UIFont nguiFont)
            : base(obj, delayedStartLauncher, inheritor, unityFont, nguiFont)
        {
            // The input starts in the picker's current color, since no change event has fired yet.
            Input.activeTextColor = _colorPicker.Color;

            _colorPicker.ColorChanged += ColorPickerOnColorChanged;
            base.Closed += BaseOnClosed;

            Obj.Transform.LocalScale = new UnityEngine.Vector3(0.8f, 0.8f, 0.8f);
        }

        #endregion

        #region Methods

        public void SetParameters(UnityEngine.Color color, int maxChars)
        {
            SetParameters(LangResources.Messages.YourMessage, null, null, LangResources.Windows.Ok, LangResources.Windows.Cancel, maxChars, true, true);
            InputDefaultText = LangResources.Messages.EnterMessage;
            // Set after the base parameters, so the picker's change handler recolors the input for
            // this color.
            _colorPicker.SetColor(color);
        }

        /// <summary>
        /// Subscribed to the base window's close in the constructor. The text and color are read at
        /// close time, so they are the final values.
        /// </summary>
        private void BaseOnClosed(WindowButtonType windowButtonType)
        {
            OnClosed(windowButtonType, InputText, _colorPicker.Color);
        }

        private void ColorPickerOnColorChanged(UnityEngine.Color color)
        {
            // UpdateLabel redraws the text already typed so it shows the new color at once.
            Input.activeTextColor = color;
            Input.UpdateLabel();
        }

        private void OnClosed(WindowButtonType buttonType, string message, UnityEngine.Color color)
        {
            var handler = Closed;

            if (handler != null)
            {
                handler(buttonType, message, color);
            }
        }
        #endregion
    }
}
