/*
 * Shows the player's chunk X and Z and a direction label on a HUD widget anchored to the UI root;
 * debug builds also show world and local coordinates. There are two layouts. The creative layout
 * uses the positions and anchors captured in the constructor, shows the frame and makes the
 * background clickable to raise PositionBarClicked. The other layout uses fixed child positions
 * and fixed anchor values. SetOffset stores the downward shift in _offset, so
 * SetCreativeModeEnabled keeps that shift when it switches layout.
 */
using System;
using System.Globalization;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.HUD.Position
{
    internal class PositionInfoView : WidgetView, IPositionInfoView
    {
        [Specify("Position/LabelX")]
        private UILabel _chunkLabelX;
        [Specify("Position/LabelZ")]
        private UILabel _chunkLabelZ;
        [Specify("Direction")]
        private GameObject _directionGO;
        [Specify("Direction/Label")]
        private UILabel _directionLabel;
        [Specify("Position/Background")]
        private UISprite _positionBackground;
        [Specify("Position/Frame")]
        private UISprite _positionFrame;
        [Specify("Position")]
        private GameObject _positionGO;
        [Specify("PositionLabel")]
        private UILabel _positionLabel;

        /// <summary>
        /// Fixed local positions of the direction and position groups in the non-creative layout.
        /// </summary>
        private readonly Vector2 _directionPosition = new Vector2(-78, 0);
        private readonly Vector3 _directionOriginalPosition;
        private readonly AnchorAbsolute _originalAnchors;
        private readonly Vector2 _positionPosition = new Vector2(55, 0);
        private readonly Vector3 _positionOriginalPosition;
        /// <summary>
        /// Absolute anchors in left, right, bottom, top order, taken after anchoring to the UI
        /// root; SetCreativeModeEnabled restores them.
        /// </summary>
        private readonly int[] _widgetAnchorsOriginal;
        /// <summary>
        /// Starts true because the prefab's own layout counts as creative, so a first call with
        /// true changes nothing.
        /// </summary>
        private bool _creativeMode = true;
        private int _offset;

        public event Action PositionBarClicked;

        public PositionInfoView(
            [Resource("Prefabs/View/Game/HUD/PositionInfo", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj,
            IUIRootInheritor uiRootInheritor)
            : base(obj)
        {
            // Clicks on the background raise PositionBarClicked; SetCreativeModeEnabled turns this
            // collider off outside creative mode.
            UIEventListener.Get(_positionBackground.gameObject).onClick += go =>  OnPositionBarClicked();
            Widget.SetAnchor(uiRootInheritor.Transform);
            // The position label exists only for debug builds, and UpdateLocalAndWorldPosition
            // returns early in other builds.
            if (!Debug.isDebugBuild)            {
                _positionLabel.gameObject.SetActive(false);
            }
            // Captured after SetAnchor so SetOffset can measure its shifts from anchors relative
            // to the UI root.
            _originalAnchors = Widget.GetAnchorsAbsolute();
            _positionOriginalPosition = _positionGO.transform.localPosition;
            _directionOriginalPosition = _directionGO.transform.localPosition;
            _widgetAnchorsOriginal = new[] { Widget.leftAnchor.absolute, Widget.rightAnchor.absolute, Widget.bottomAnchor.absolute, Widget.topAnchor.absolute };
        }

        public void SetCreativeModeEnabled(bool state)
        {
            // Calls that repeat the current mode do nothing, so positions and anchors are not
            // reset.
            if (_creativeMode == state) return;
            _creativeMode = state;
            _positionFrame.enabled = _creativeMode;
            _positionBackground.collider.enabled = _creativeMode;

            if (_creativeMode)
            {
                _positionGO.transform.localPosition = _positionOriginalPosition;
                _directionGO.transform.localPosition = _directionOriginalPosition;
                // Bottom and top both drop by _offset. Example: with an offset of 20, original
                // anchors bottom -40 and top 0 become -60 and -20.
                Widget.SetUnifiedAnchor(Widget.bottomAnchor.target, new[]{_widgetAnchorsOriginal[0], _widgetAnchorsOriginal[1], _widgetAnchorsOriginal[2] - _offset, _widgetAnchorsOriginal[3] - _offset});
            }
            else
            {
                _positionGO.transform.localPosition = _positionPosition;
                _directionGO.transform.localPosition = _directionPosition;
                // Example: an offset of 20 gives anchors -83, 143, -56, -20.
                Widget.SetUnifiedAnchor(Widget.bottomAnchor.target, new []{-83, 143, -36 - _offset, 0 - _offset});
            }
            if (Debug.isDebugBuild)
            {
                // Moves the debug label's left edge to match the active layout.
                _positionLabel.leftAnchor.absolute = _creativeMode ? -73 : -243;
            }
        }

        /// <summary>
        /// Moves the whole widget down by the given number of pixels from the anchors of the active layout;
        /// calling it again does not add up offsets.
        /// </summary>
        public void SetOffset(int pixels)
        {
            _offset = pixels;
            // The creative branch starts from the anchors captured in the constructor; the other
            // branch repeats the fixed values from SetCreativeModeEnabled.
            if (_creativeMode)
                Widget.SetUnifiedAnchor(_originalAnchors.Target, new[]{_originalAnchors.LeftAbsolute, _originalAnchors.RightAbsolute, _originalAnchors.BottomAbsolute - pixels, _originalAnchors.TopAbsolute - pixels});
            else
                Widget.SetUnifiedAnchor(_originalAnchors.Target, new[]{-83, 143, -36 - pixels, 0 - pixels});
            Widget.onChange += WidgetOnChange;
        }

        public void Update(string direction, Vector2i chunkPosition)
        {
            _directionLabel.text = direction;
            // Invariant culture keeps the numbers free of locale-specific formatting.
            _chunkLabelX.text = chunkPosition.X.ToString(CultureInfo.InvariantCulture);
            _chunkLabelZ.text = chunkPosition.Z.ToString(CultureInfo.InvariantCulture);
        }

        public void UpdateHudColors(Color hudColor)
        {
            _positionFrame.color = hudColor;
        }

        public void UpdateLocalAndWorldPosition(Vector3i localPosition, Vector3i worldPosition)
        {
            if (!Debug.isDebugBuild)
            {
                return;
            }
            // World coordinates come first, followed by local coordinates in parentheses.
            _positionLabel.text = string.Format("{0}, {1}, {2} ({3}, {4}, {5})", worldPosition.X, worldPosition.Y, worldPosition.Z, localPosition.X, localPosition.Y,
                localPosition.Z);
        }

        private void OnPositionBarClicked()
        {
            // Raised only when someone has subscribed.
            if (PositionBarClicked != null) PositionBarClicked();
        }
    }
}
