/*
 * Shows a screenshot with a short caption input before posting. SetParameters puts the texture in
 * place and opens the input window with a 64-character limit, focus and the TrueType font. When
 * the base dialog closes, the typed caption is appended with a fixed text. That message and the
 * texture are then raised through this view's own Closed event.
 */
using System;

using Planet.Controller;
using Planet.Enums;
using Planet.Enums.View;
using Planet.View.UIRootInheritor;

using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.Windows.ScreenshotWindow
{
    public sealed class ScreenshotWindowView : InputWindow.InputWindowView, IScreenshotWindowView
    {
        private const int MaxMessageLength = 64;

        [Specify("Screenshot")]
        private UITexture _screenshot;

        public ScreenshotWindowView(
            [Resource("Prefabs/View/Shared/Windows/ScreenshotWindow", ScenePath = "UI Root/ModalWindowsPanel")]
            TestableGameObject obj,
            IDelayedStartLauncher delayedStartLauncher,
            IUIRootInheritor inheritor,
            [Resource("Fonts/TTF/Arial")]
            Font unityFont,
            [Resource("Fonts/MolotFont")]
            UIFont nguiFont)
            : base(obj, delayedStartLauncher, inheritor, unityFont, nguiFont)
        {
            // Multiplying before dividing keeps integer precision. Example: height 300 on
            // 1920x1080 gives 576000 / 1080 = 533, with the fraction truncated.
            _screenshot.width = (_screenshot.height * Screen.width) / Screen.height;

            base.Closed += BaseOnClosed;
        }

        /// <summary>
        /// Hides DialogWindowView.Closed; listeners here get the message and the texture as well.
        /// </summary>
        public new event Action<WindowButtonType, string, Texture2D> Closed;

        private void BaseOnClosed(WindowButtonType windowButtonType)
        {
            // The fixed text is appended even when nothing was typed.
            string message = InputText + LangResources.Messages.GetPlanetOfCubes;

            // mainTexture holds the texture passed to SetParameters, which is why it is cast back
            // to Texture2D.
            OnClosed(windowButtonType, message, (Texture2D)_screenshot.mainTexture);
        }

        private void OnClosed(WindowButtonType buttonType, string message, Texture2D texture)
        {
            var handler = Closed;

            if (null != handler)
            {
                handler.Invoke(buttonType, message, texture);
            }
        }

        /// <summary>
        /// Passes no message and no initial text, so the message label is hidden and the input
        /// starts empty.
        /// </summary>
        public void SetParameters(Texture2D texture)
        {
            _screenshot.mainTexture = texture;
            
            SetParameters(
                LangResources.Messages.ScreenshotName,
                null,
                null,
                LangResources.Windows.Post,
                LangResources.Windows.Cancel,
                MaxMessageLength,
                true,
                true);
        }
    }
}
