/*
 * Adds a neutral third button to the dialog. Clicking it closes the window and then raises the
 * inherited Closed event with Neutral. Positive and negative results still come from
 * DialogWindowView. SetParameters requires a neutral label.
 */
using System;

using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;

using UnityEngine;

using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.Windows.ThreeButtonDialogWindow
{
    public class ThreeButtonsDialogWindowView : DialogWindow.DialogWindowView, IThreeButtonsDialogWindowView
    {
        [Specify("NeutralButton")]
        private UIButtonAdv _neutralButton;

        public ThreeButtonsDialogWindowView(
            [Resource("Prefabs/View/Shared/Windows/ThreeButtonsDialogWindow", ScenePath = "UI Root/ModalWindowsPanel")]
            TestableGameObject obj,
            IUIRootInheritor inheritor)
            : base(obj, inheritor)
        {
            _neutralButton.Clicked += NeutralButtonOnClick;
        }

        public void SetParameters(
            string windowName,
            string messageText,
            string positiveButton = null,
            string negativeButton = null,
            string neutralButton = null)
        {
            // The title, message and two buttons are set before the null check, so a null neutral
            // label throws only after they have been applied. A null negative label becomes
            // Cancel.
            base.SetParameters(windowName, messageText, positiveButton, negativeButton ?? LangResources.Windows.Cancel);

            if (neutralButton == null)
            {
                throw new ArgumentNullException();
            }

            _neutralButton.Text = neutralButton;
        }

        /// <summary>
        /// Closes the window before raising the event, whereas the positive and negative paths only
        /// raise it.
        /// </summary>
        private void NeutralButtonOnClick()
        {
            Close();

            OnClosed(WindowButtonType.Neutral);
        }
    }
}
