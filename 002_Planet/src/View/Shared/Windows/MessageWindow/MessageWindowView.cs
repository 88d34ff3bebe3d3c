/*
 * Shows a window title, a message and one button. The message label's font size from the prefab is
 * captured once at construction. SetParameters can then restore it after an empty message has set
 * the size to 0.
 */
using Logger = Planet.Tools.Logger;

using Planet.Enums;
using Planet.View.UIRootInheritor;

using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.Windows.MessageWindow
{
    public class MessageWindowView : ModalView, IMessageWindowView
    {
        private readonly int _defaultFontSize;

        public MessageWindowView(
            [Resource("Prefabs/View/Shared/Windows/MessageWindow", ScenePath = "UI Root/ModalWindowsPanel")]
            TestableGameObject obj,
            IUIRootInheritor inheritor)
            : base(obj, inheritor)
        {
            // Captured before any SetParameters call changes the size.
            _defaultFontSize = MessageLabel.fontSize;
        }

        [Specify("MessageLabel")]
        protected virtual UILabel MessageLabel { get; set; }

        public virtual void SetParameters(string windowName, string messageText, string negativeButton = null, int maxLinesCount = 0)
        {
            MessageLabel.text = messageText;
            // A null or empty message gets font size 0, which hides the label. Any other text gets
            // the captured default size back.
            MessageLabel.fontSize = string.IsNullOrEmpty(messageText) ? 0 : _defaultFontSize;
            MessageLabel.maxLineCount = maxLinesCount;
            // maxLinesCount 0 lets the label grow in height to fit. Any other count keeps that
            // many lines and shrinks the text to fit.
            MessageLabel.overflowMethod = maxLinesCount == 0 ? UILabel.Overflow.ResizeHeight : UILabel.Overflow.ShrinkContent;
            MessageLabel.multiLine = true;

            // The single button reads Ok unless a label is given.
            base.SetParameters(windowName, negativeButton ?? LangResources.Windows.Ok);
        }
    }
}
