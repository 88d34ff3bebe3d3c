/*
 * Base for modal windows: a blocking collider anchored to the UI root, a title label and a
 * negative button. A click on the negative button goes through the same OnEscapePressed path as
 * escape, so subclasses handle both in one place. Position exposes the window's local position,
 * which derived windows set to place themselves.
 */
using System.Collections.Generic;

using Planet.Ads;
using Planet.Enums;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;

using UnityEngine;

using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.Windows
{
    public abstract class ModalView : OffsettableView, IModalView
    {
        [Specify("BlockingCollider")]
        protected UIWidget BlockingCollider;

        [Specify("NegativeButton")]
        private UIButtonAdv _negativeButton;

        [Specify("WindowLabel")]
        private UILabel _windowLabel;

        protected ModalView(TestableGameObject obj, IUIRootInheritor uiRoot)
            : base(obj)
        {
            // Going through OnEscapePressed lets overrides such as DialogWindowView's treat a
            // button click and escape alike.
            _negativeButton.Clicked += NegativeButtonOnClicked;
            // Anchored to the UI root's transform; DialogWindowView listens for clicks on this
            // collider.
            BlockingCollider.SetAnchor(uiRoot.Transform);
        }

        protected UILabel WindowLabel
        {
            get
            {
                return _windowLabel;
            }
        }

        /// <summary>
        /// Local position, relative to the window's parent transform.
        /// </summary>
        public Vector3 Position
        {
            get
            {
                return Obj.Transform.LocalPosition;
            }

            set
            {
                Obj.Transform.LocalPosition = value;
            }
        }

        private void NegativeButtonOnClicked()
        {
            OnEscapePressed();
        }

        /// <summary>
        /// A null button text falls back to Ok.
        /// </summary>
        protected void SetParameters(string windowName, string buttonText = null)
        {
            WindowLabel.text = windowName;
            _negativeButton.Label.text = buttonText ?? LangResources.Windows.Ok;
        }

        /// <summary>
        /// Returns no anchor list; InputWindowView moves itself for offsets by overriding SetOffset
        /// instead.
        /// </summary>
        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            return null;
        }
    }
}
