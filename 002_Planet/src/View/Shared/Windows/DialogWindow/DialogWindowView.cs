/*
 * Adds a positive button to the message window and reports how the dialog ended through the Closed
 * event as a WindowButtonType. The positive button and the Return key raise Positive. The negative
 * button, escape and a click on the blocking collider all go through OnEscapePressed and raise
 * Negative. SetParameters fills the positive label itself and passes the rest to
 * MessageWindowView.
 */
using System;

using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;

using UnityEngine;

using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.Windows.DialogWindow
{
    public class DialogWindowView : MessageWindow.MessageWindowView, IDialogWindowView
    {
        [Specify("PositiveButton")]
        private UIButtonAdv _positiveButton;

        public DialogWindowView(
            [Resource("Prefabs/View/Shared/Windows/DialogWindow", ScenePath = "UI Root/ModalWindowsPanel")]
            TestableGameObject obj,
            IUIRootInheritor inheritor)
            : base(obj, inheritor)
        {
            // A click on the blocking collider around the window counts as escape, so it ends in a
            // Negative result.
            UIEventListener.Get(BlockingCollider.gameObject).onClick += go => OnEscapePressed();
            _positiveButton.Clicked += PositiveButtonOnClick;
        }

        public event Action<WindowButtonType> Closed;

        /// <summary>
        /// A null positive label falls back to Ok and a null negative label to Cancel. The negative
        /// text goes to MessageWindowView as its single button text, and its maxLinesCount stays 0,
        /// so the message label grows in height.
        /// </summary>
        public void SetParameters(string windowName, string messageText, string positiveButton = null, string negativeButton = null)
        {
            _positiveButton.Label.text = positiveButton ?? LangResources.Windows.Ok;

            base.SetParameters(windowName, messageText, negativeButton ?? LangResources.Windows.Cancel);
        }

        /// <summary>
        /// Virtual so a derived window can replace how the result is reported, as
        /// BuyQuantitativeStoreItemWindowView does to add an amount.
        /// </summary>
        protected virtual void OnClosed(WindowButtonType result)
        {
            var handler = Closed;

            if (null != handler)
            {
                handler.Invoke(result);
            }
        }

        /// <summary>
        /// ModalView's negative button also lands here, so escape, the collider and the negative
        /// button all run the base handling first and then raise Negative.
        /// </summary>
        protected override void OnEscapePressed()
        {
            base.OnEscapePressed();

            NegativeButtonOnClick();
        }

        /// <summary>
        /// Return raises the positive result before the base key handling runs. Every other key
        /// goes only to the base.
        /// </summary>
        protected override void OnKeyPressed(KeyCode keyCode)
        {
            switch (keyCode)
            {
                case KeyCode.Return:
                    InputOnReturnKeyPressed();
                    break;
            }

            base.OnKeyPressed(keyCode);
        }

        /// <summary>
        /// Protected so InputWindowView can route a submitted input through the same positive path.
        /// </summary>
        protected void InputOnReturnKeyPressed()
        {
            PositiveButtonOnClick();
        }

        private void NegativeButtonOnClick()
        {
            OnClosed(WindowButtonType.Negative);
        }

        private void PositiveButtonOnClick()
        {
            OnClosed(WindowButtonType.Positive);
        }
    }
}
