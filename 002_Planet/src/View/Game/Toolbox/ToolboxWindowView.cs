/*
 * The base toolbox window. It anchors its background to the UI root and the hotbar, closes through
 * the escape path when the close button is clicked, and tells the ad offset logic which widget to
 * move. Subclasses reach the background, inner background, label and top strip through protected
 * properties.
 */
using System;
using Planet.Ads;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Planet.View.Game.HotbarView;
using Assets.Scripts.Tools.NGUIExtensions;
using Uniject.Impl;

using System.Collections.Generic;
using UnityEngine;

namespace Planet.View.Game.Toolbox
{
    public class ToolboxWindowView : OffsettableView, IToolboxViewBase
    {
        [Specify]
        private UISprite _background;

        [Specify("BackgroundInner")]
        private UISprite _backgroundInner;

        [Specify("BackgroundInner/TopStrip/CloseButton")]
        private UIButtonAdv _closeButton;

        [Specify("BackgroundInner/TopStrip/Label")]
        private UILabel _label;

        [Specify("BackgroundInner/TopStrip")]
        private UISprite _topStrip;


        public ToolboxWindowView(TestableGameObject obj, IUIRootInheritor uiRoot, IHotbarView hotbarView)
            : base(obj)
        {
            // The background uses the UI root for three anchor targets and the hotbar widget's
            // transform for the fourth, with offsets -1, 1, 0, 0, so its layout follows the
            // hotbar.
            _background.SetAnchorAdvanced(new AnchorAdvanced(uiRoot.Transform, uiRoot.Transform, hotbarView.Widget.
                cachedTransform, uiRoot.Transform, new[] { -1, 1, 0, 0 },
                Planet.Tools.NGUIExtensions.NGUIExtensions.AnchorRelative.LeftRightTop));
            
            _closeButton.Clicked += CloseButtonOnClicked;
        }

        protected UISprite Background
        {
            get { return _background; }
        }

        protected UISprite BackgroundInner
        {
            get { return _backgroundInner; }
        }

        protected UILabel Label
        {
            get { return _label; }
        }

        protected UISprite TopStrip
        {
            get { return _topStrip; }
        }

        private void CloseButtonOnClicked()
        {
            // Closing reuses the escape handling instead of a separate close path.
            OnEscapePressed();
        }

        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            // Only a top offset moves the background; a bottom offset returns null instead of a
            // list, and any other direction throws.
            switch (offsetDirection)
            {
                case AdsManager.OffsetDirection.Top:
                    return new List<OriginalAnchor>
                    {
                        new OriginalAnchor(_background, true),
                    };
                case AdsManager.OffsetDirection.Bottom:
                    return null;
                default:
                    throw new ArgumentOutOfRangeException("offsetDirection", offsetDirection, null);
            }
        }
    }
}
