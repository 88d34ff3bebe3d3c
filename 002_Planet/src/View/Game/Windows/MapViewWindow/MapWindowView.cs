/*
 * A map window for picking a teleport target by typing "x:z", clicking the map texture or dragging
 * a pin. World coordinates and pin positions convert both ways through the offset _zeroCoordinate,
 * the world-per-texture-pixel ratio _mapRatio and the zoom-dependent _scaleRatio. Accepted
 * positions go through SetCoordinatesInputValue, which checks them against _mapRect and otherwise
 * falls back to LastCorrectCoordinates, so the input text and the pin stay on the last valid spot.
 * Show subscribes pinch gestures and Close removes them; pinching resizes the texture between one
 * and two times its initial width. Teleport fires only when the parsed input equals the last valid
 * coordinates; otherwise the press acts as a submit.
 */
using System;
using Planet.Ads;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Windows.MapViewWindow
{
    public class MapWindowView : OffsettableView, IMapWindowView
    {
        public event Action<Vector2i?> TeleportButtonClick;
        public event Action HomeButtonClick;

        [Specify("BackgroundInner/BackButton")]
        private UIButtonAdv _backButton;

        [Specify]
        private UISprite _background;

        /// <summary>
        /// X holds world x and Y holds world z, because callers build it as Vector3i(x, z, 0); an X
        /// of int.MinValue is treated as having no valid position yet.
        /// </summary>
        public Vector3i LastCorrectCoordinates { get; private set; }

        [Specify("BackgroundInner/TopStrip/CloseBtn")]
        private UIButtonAdv _closeButton;
        [Specify("BackgroundInner/CoordinatesInput")]
        private UIInput _coordinatesInput;
        [Specify("BackgroundInner/CoordinatesInputLabel")]
        private UILabel _coordinatesInputLabel;
        [Specify("BackgroundInner/HomeButton")]
        private UIIconButton _homeButton;

        [Specify("BackgroundInner/Map")]
        private UISprite _mapBackground;

        [Specify("BackgroundInner/Map/Panel")]
        private UIPanel _mapPanel;

        [Specify("BackgroundInner/Map/Panel/Texture/MapPin")]
        private UISprite _mapPin;

        [Specify("BackgroundInner/Map/Panel/Texture/MapPinHidden")]
        private UIWidget _mapPinHidden;

        [Specify("BackgroundInner/Map/Panel")]
        private UIScrollView _mapScrollView;

        [Specify("BackgroundInner/Map/Panel/Texture")]
        private UITexture _mapTexture;

        [Specify("BackgroundInner/TeleportButton")]
        private UIButtonAdv _teleportButton;

        [Specify("BackgroundInner/TopStrip/WindowLabel")]
        private UILabel _windowLabel;

        /// <summary>
        /// Panel width at construction; Zoom clamps the texture width to between this and twice
        /// this.
        /// </summary>
        private readonly int _initialWidth;

        /// <summary>
        /// Map extent in world units, used for both _mapRatio and the bounds in _mapRect.
        /// </summary>
        private readonly Vector2 _mapSize = new Vector2(715, 636);

        private readonly Vector3 _mapCenter;

        /// <summary>
        /// The only characters the coordinates input accepts: digits, the separators and a minus
        /// sign for negative values.
        /// </summary>
        private readonly char[] _validationSymbols = {':', ' ', '-', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9'};

        /// <summary>
        /// Texture-pixel offset of world origin (0,0) from the texture centre, before zoom scaling.
        /// </summary>
        private readonly Vector3 _zeroCoordinate = (Vector2)new Vector2(-86, -258);
        private readonly float _mapRatio;
        /// <summary>
        /// Valid world area, with y running along negated z; Show widens it to include the shown
        /// position.
        /// </summary>
        private Rect _mapRect;
        /// <summary>
        /// Displayed texture width divided by source texture width; recomputed on every zoom so
        /// conversions follow the current size.
        /// </summary>
        private float _scaleRatio;

        public MapWindowView([Resource("Prefabs/View/Game/Windows/MapWindow", ScenePath = "UI Root/Shared")] TestableGameObject obj,
            IUIRootInheritor uiRoot)
            : base(obj)
        {
            _background.SetUnifiedAnchor(uiRoot.Transform);

            // The texture is sized to the panel, so with no zoom it fills the panel horizontally.
            _initialWidth = _mapTexture.width = (int)_mapPanel.width;
            _scaleRatio = (float)_initialWidth / _mapTexture.mainTexture.width;
            _mapRatio = _mapSize.x / _mapTexture.mainTexture.width;

            _mapPin.cachedTransform.localPosition = _zeroCoordinate * _scaleRatio;

            // Bounds are centred on the map and shifted by the origin offset. If _mapRatio were 1,
            // halfSize is (358, 318), xMin = -(358-86) = -272, yMin = -258-318 = -576, xMax = 443
            // and yMax = 60.
            var halfSize = new Vector2(Mathf.CeilToInt(_mapSize.x * 0.5f), Mathf.CeilToInt(_mapSize.y * 0.5f));
            var zeroCorner = _zeroCoordinate * _mapRatio;

            var xMin = -Mathf.CeilToInt(halfSize.x - Mathf.Abs(zeroCorner.x));
            var yMin = Mathf.CeilToInt(zeroCorner.y - Mathf.Abs(halfSize.y));
            _mapRect = new Rect
            {
                xMin = xMin,
                yMin = yMin,
                xMax = _mapSize.x + xMin,
                yMax = _mapSize.y + yMin
            };

            _coordinatesInput.onValidate += CoordinatesInputOnValidate;
            EventDelegate.Add(_coordinatesInput.onSubmit, CoordinatesInputOnSubmit);
            // Clicks on the texture or its backing sprite move the pin there; dragging the pin
            // only refreshes the text from its new position.
            UIEventListener.Get(_mapTexture.gameObject).onClick += go => MapOnClick();
            UIEventListener.Get(_mapBackground.gameObject).onClick += go => MapOnClick();
            UIEventListener.Get(_mapPin.gameObject).onDrag += (go, delta) => MapPinOnDrag();

            _backButton.Clicked += BackButtonOnClicked;
            _closeButton.Clicked += CloseButtonOnClicked;
            _teleportButton.Clicked += TeleportButtonOnClicked;
            _homeButton.Clicked += HomeButtonOnClicked;

            // Captured last, this is the world point that SetPinPosition scrolls the pin back to.
            _mapCenter = _mapTexture.cachedTransform.position;
        }

        protected override void UpdateLocalization()
        {
            _windowLabel.text = LangResources.Common.Map;
            _backButton.Text = LangResources.Windows.Back;
            _teleportButton.Text = LangResources.Common.Teleport;
            _coordinatesInputLabel.text = LangResources.Messages.TeleportEditCoordinates;
        }

        public override void Close()
        {
            // Show adds these handlers on every call, so each Show must be paired with a Close or
            // the handlers stack up.
            FingerGesturesWrapper.PinchMove -= FingerGesturesOnPinchMove;
            FingerGesturesWrapper.PinchBegin -= FingerGesturesOnPinchBegin;
            FingerGesturesWrapper.PinchEnd -= FingerGesturesOnPinchEnd;
            base.Close();
        }

        public void Initialize(Vector3i lastMapPosition)
        {
            LastCorrectCoordinates = lastMapPosition;
        }

        public void Show(Vector2i position, string teleportButtonText)
        {
            FingerGesturesWrapper.PinchMove += FingerGesturesOnPinchMove;
            FingerGesturesWrapper.PinchBegin += FingerGesturesOnPinchBegin;
            FingerGesturesWrapper.PinchEnd += FingerGesturesOnPinchEnd;

            // The map's y axis runs opposite to z, so z is negated. A position outside the rect
            // pushes that edge one unit past it, e.g. x 500 with xMax 443 sets xMax to 501, so the
            // start point always passes Contains.
            var coords = new Vector2i(position.X, -position.Z);

            if (coords.X <= _mapRect.xMin)
            {
                _mapRect.xMin = coords.X - 1;
            }
            else if (coords.X >= _mapRect.xMax)
            {
                _mapRect.xMax = coords.X + 1;
            }

            if (coords.Z <= _mapRect.yMin)
            {
                _mapRect.yMin = coords.Z - 1;
            }
            else if (coords.Z >= _mapRect.yMax)
            {
                _mapRect.yMax = coords.Z + 1;
            }

            // z is placed in the Y slot, matching how LastCorrectCoordinates stores positions.
            SetPinPosition(new Vector3i(position.X, position.Z, 0));
            // The hidden pin marks the opening position and keeps its map spot through zooms.
            _mapPinHidden.cachedTransform.localPosition = ((Vector3)new Vector3i(position.X, position.Z, 0) / _mapRatio + _zeroCoordinate) * _scaleRatio;
            _teleportButton.Text = teleportButtonText;
        }

        private void BackButtonOnClicked()
        {
            OnEscapePressed();
        }

        private void CloseButtonOnClicked()
        {
            OnEscapePressed();
        }

        /// <summary>
        /// Returning '\0' rejects the typed character; any character in _validationSymbols is kept.
        /// </summary>
        private char CoordinatesInputOnValidate(string text, int charIndex, char addedChar)
        {
            if (_validationSymbols == null) return '\0';
            foreach (var validationSymbol in _validationSymbols)
            {
                if (Equals(validationSymbol, addedChar))
                {
                    return addedChar;
                }
            }
            return '\0';
        }

        private void FingerGesturesOnPinchBegin(Vector2 fingerPos1, Vector2 fingerPos2)
        {
            // Turning off the pin collider and the scroll view lets a two-finger pinch zoom
            // without also dragging the pin or the map.
            _mapPin.collider.enabled = false;
            _mapScrollView.enabled = false;
        }

        private void FingerGesturesOnPinchEnd(Vector2 fingerPos1, Vector2 fingerPos2)
        {
            _mapPin.collider.enabled = true;
            _mapScrollView.enabled = true;
            // Scrollbars are refreshed because the content size changed while scrolling was off.
            _mapScrollView.UpdateScrollbars(true);
        }

        private void FingerGesturesOnPinchMove(Vector2 fingerPos1, Vector2 fingerPos2, float delta)
        {
            Zoom(delta);
            _mapScrollView.UpdatePosition();
        }

        private void HomeButtonOnClicked()
        {
            OnHomeButtonClick();
            Close();
        }

        private void MapOnClick()
        {
            // Moves the pin to the click's world point, then converts it back to coordinates; a
            // point outside the valid area snaps the pin back.
            _mapPin.cachedTransform.position = UICamera.currentCamera.ScreenToWorldPoint(UICamera.lastEventPosition);
            UpdateCoordinatesInput();
        }

        private void MapPinOnDrag()
        {
            UpdateCoordinatesInput();
        }

        private void TeleportButtonOnClicked()
        {
            int x;
            int z;
            // Teleports only when the text already matches the accepted position. Otherwise the
            // press works as a submit that moves the pin or resets the text, so a second press
            // teleports.
            if (ParseCoordinates(_coordinatesInput.value, out x, out z))
            {
                if (LastCorrectCoordinates.X == x && LastCorrectCoordinates.Y == z)
                {
                    OnTeleportButtonClick(new Vector2i(x, z));
                    Close();
                    return;
                }
            }

            CoordinatesInputOnSubmit();
        }

        protected virtual void OnHomeButtonClick()
        {
            var handler = HomeButtonClick;
            if (handler != null) handler();
        }

        protected virtual void OnTeleportButtonClick(Vector2i? obj)
        {
            var handler = TeleportButtonClick;
            if (handler != null) handler(obj);
        }

        private void CoordinatesInputOnSubmit()
        {
            int x;
            int z;
            if (ParseCoordinates(_coordinatesInput.value, out x, out z))
            {
                SetPinPosition(new Vector3i(x, z, 0));
            }
            else if(LastCorrectCoordinates.X != int.MinValue)
            {
                // An unparsable input restores the last valid position, unless none has been set.
                SetPinPosition(LastCorrectCoordinates);
            }
        }

        private bool ParseCoordinates(string coordsString, out int parsedCoordX, out int parsedCoordZ)
        {
            parsedCoordX = parsedCoordZ = 0;
            // Splits on ':' or ' ', so "12:-7" gives two parts, while "12: -7" gives three and
            // fails.
            var coords = coordsString.Trim().Split(':',' ');
            return coords.Length == 2 &&
                int.TryParse(coords[0], out parsedCoordX) &&
                int.TryParse(coords[1], out parsedCoordZ);
        }

        private bool SetCoordinatesInputValue(Vector3i position)
        {
            bool result;
            // The rect's y axis is negated z, so Y is negated before the test. Rejected positions
            // are replaced by the last valid one, so the text always shows a valid value.
            if (!_mapRect.Contains(new Vector3(position.X, -position.Y)))
            {
                position = LastCorrectCoordinates;
                result = false;
            }
            else
            {
                result = true;
                LastCorrectCoordinates = position;
            }
            _coordinatesInput.value = string.Format("{0}:{1}", Mathf.FloorToInt(position.X), Mathf.FloorToInt(position.Y));
            return result;
        }

        private void SetPinPosition(Vector3i position)
        {
            SetCoordinatesInputValue(position);
            // Uses LastCorrectCoordinates, which equals the requested position only when it was
            // accepted.
            SetPinSpritePosition(LastCorrectCoordinates);
            // Scrolls by the gap between the pin and the saved texture centre, then clamps so the
            // map stays within the panel.
            var pos = _mapCenter - _mapPin.cachedTransform.position;
            _mapScrollView.MoveAbsolute(pos);
            _mapScrollView.UpdatePosition();
            _mapScrollView.RestrictWithinBounds(true);
        }

        private void SetPinSpritePosition(Vector3i position)
        {
            // World to local: with _mapRatio 1 and _scaleRatio 1, world (100, 50) gives local
            // (100-86, 50-258) = (14, -208).
            _mapPin.cachedTransform.localPosition = ((Vector3)position / _mapRatio + _zeroCoordinate) * _scaleRatio;
        }

        private void UpdateCoordinatesInput()
        {
            // Reverse of SetPinSpritePosition; the cast truncates, and a rejected result moves the
            // sprite back onto the last valid spot.
            var coords = (Vector3i)((_mapPin.cachedTransform.localPosition / _scaleRatio - _zeroCoordinate) * _mapRatio);
            if (!SetCoordinatesInputValue(coords))
            {
                SetPinSpritePosition(LastCorrectCoordinates);
            }
        }

        private void Zoom(float value)
        {
            // Pin positions are saved as fractions of the texture size before the resize and
            // reapplied after, so both pins stay on the same map point; e.g. width 700 with delta
            // 30 grows by 60 to 760, capped at 1400.
            value *= 2;
            var newPos = new Vector2(_mapPin.cachedTransform.localPosition.x / _mapTexture.width, _mapPin.cachedTransform.localPosition.y / _mapTexture.height);
            var newHidenPos = new Vector2(_mapPinHidden.cachedTransform.localPosition.x / _mapTexture.width, _mapPinHidden.cachedTransform.localPosition.y / _mapTexture.height);

            _mapTexture.width += (int)value;
            if (_mapTexture.width > _initialWidth * 2)
            {
                _mapTexture.width = _initialWidth * 2;
            }
            else if (_mapTexture.width < _initialWidth)
            {
                _mapTexture.width = _initialWidth;
            }

            _scaleRatio = (float)_mapTexture.width / _mapTexture.mainTexture.width;
            _mapPin.cachedTransform.localPosition = new Vector2(_mapTexture.width * newPos.x, _mapTexture.height * newPos.y);
            _mapPinHidden.cachedTransform.localPosition = new Vector2(_mapTexture.width * newHidenPos.x, _mapTexture.height * newHidenPos.y);
        }
        
        public override void SetOffset(int offset,AdsManager.OffsetDirection offsetDirection)
        {
            base.SetOffset(offset, offsetDirection);
        }
        
        protected override System.Collections.Generic.List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            // Only the full-screen background is re-anchored when an offset is applied.
            return new System.Collections.Generic.List<OriginalAnchor>() {new OriginalAnchor(_background, true)};
        }
    }
}
