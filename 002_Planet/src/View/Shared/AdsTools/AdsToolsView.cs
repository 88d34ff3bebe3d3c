/*
 * Manages the screen area reserved for an ad, plus its close button. SetBackgroundState anchors a
 * background strip of the given pixel height to the top or bottom edge of the UI root. Whenever
 * the strip changes, it reports the strip's rect through DeadAreaChanged; a zero or negative
 * offset hides the strip and reports an empty rect instead. ShowCloseButton moves the close button
 * to a screen position, and Clicked fires when that button is pressed. The view shows itself as
 * soon as it is constructed.
 */
using System;
using Planet.Ads;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.AdsTools
{
    internal class AdsToolsView : View, IAdsToolsView
    {
        [Specify("Background")] private UISprite _background;
        [Specify("Button")] private UIButtonAdv _button;
        private readonly IUIRootInheritor _uiRootInheritor;

        public AdsToolsView([Resource("Prefabs/View/Shared/AdsTools", ScenePath = "UI Root/Shared")]TestableGameObject obj, IUIRootInheritor uiRootInheritor) : base(obj)
        {
            _uiRootInheritor = uiRootInheritor;
            _button.Clicked += ButtonOnClicked;
            _background.SetAnchor(uiRootInheritor.Transform);
            Show();
        }

        public event Action Clicked;
        public event Action<Rect> DeadAreaChanged;

        public void HideCloseButton()
        {
            _button.Enabled = false;
        }

        public void SetBackgroundState(int offset, AdsManager.OffsetDirection offsetDirection)
        {
            if (offset > 0)
            {
                AnchorAbsolute anchors = _background.GetAnchorsAbsolute();

                switch (offsetDirection)
                {
                    case AdsManager.OffsetDirection.Top:
                        // Both anchors follow the top edge, so the strip runs from 1 above that
                        // edge down to offset + 1 below it. For example, offset 50 gives absolute
                        // values of -51 and 1, a strip 52 units high.
                        anchors.BottomRelative = anchors.TopRelative = NGUIExtensions.AnchorRelative.Vertical.Top;
                        anchors.BottomAbsolute = -offset - 1;
                        anchors.TopAbsolute = 1;
                        break;
                    case AdsManager.OffsetDirection.Bottom:
                        anchors.BottomRelative = anchors.TopRelative = NGUIExtensions.AnchorRelative.Vertical.Bottom;
                        anchors.BottomAbsolute = -1;
                        anchors.TopAbsolute = offset + 1;
                        break;
                    default:
                        // An unknown direction only logs; the strip and the reported dead area
                        // stay as they were.
                        Logger.LogError(Logger.LogComponents.GUI, string.Format("Unsupported AdsManager.OffsetDirection.{0}!", offsetDirection));
                        return;
                }

                _background.SetUnifiedAnchor(anchors);
                _background.gameObject.SetActive(true);

                // The dead area is reported from the widget's change callback rather than at this
                // point, so listeners receive the rect that the widget reports when it changes.
                _background.onChange += OnChange;
            }
            else
            {
                _background.gameObject.SetActive(false);

                OnDeadAreaChanged(new Rect());
            }
        }

        public void ShowCloseButton(Vector2i screenPosition)
        {
            _button.Enabled = true;
            var pos = _uiRootInheritor.Camera.ScreenToWorldPoint((Vector2)screenPosition);
            _button.transform.position = pos;
            _button.transform.localPosition += new Vector3(_button.Background.width * 0.5f, -_button.Background.height * 0.5f); ;
        }

        private void ButtonOnClicked()
        {
            OnClicked();
        }

        protected virtual void OnClicked()
        {
            if (Clicked != null) Clicked();
        }

        private void OnChange()
        {
            OnDeadAreaChanged(_background.GetWidgetRect());
        }

        private void OnDeadAreaChanged(Rect deadArea)
        {
            if (DeadAreaChanged != null) DeadAreaChanged(deadArea);
        }
    }
}
