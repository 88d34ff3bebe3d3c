/*
 * Passes position, direction, colour and creative-mode updates to the position bar view. It also
 * reports clicks on the bar, first logging an analytics event and then raising PositionBarClick.
 * SetOffset keeps the last offset so it can call the base OnReady when an earlier positive offset
 * is replaced.
 */
using System;
using System.Collections.Generic;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.Game.HUD.Position;
using UnityEngine;

namespace Planet.Controller.Game.HUD.PositionInfo
{
    public class PositionInfoController : WidgetController, IPositionInfoController
    {
        private readonly IPositionInfoView _view;
        private int _offset;

        public PositionInfoController(IViewStack viewStack, IPositionInfoView view) : base(viewStack, view)
        {
            _view = view;

            _view.PositionBarClicked += OnPositionBarClick;
        }

        public event Action PositionBarClick;

        #region IPositionInfoController implementation

        public override IView View
        {
            get { return _view; }
        }

        public void SetOffset(int offset)
        {
            // This checks the offset stored by the previous call, not the new one, so OnReady runs
            // only when an earlier call set an offset above zero.
            if (_offset > 0)
            {
                OnReady();
            }
            _offset = offset;

            // Positive offsets reach the view one larger than given: 3 becomes 4. Zero and
            // negative values pass through unchanged, while the unshifted value is what gets
            // stored.
            if (offset > 0)
            {
                ++offset;
            }
            _view.SetOffset(offset);
        }

        public void SetCreativeModeEnabled(bool state)
        {
            _view.SetCreativeModeEnabled(state);
        }

        public void Update(string direction, Vector2i chunkPosition)
        {
            _view.Update(direction, chunkPosition);
        }

        public void UpdateHudColors(Color hudColor)
        {
            _view.UpdateHudColors(hudColor);
        }

        public void UpdateLocalAndWorldPosition(Vector3i localPosition, Vector3i worldPosition)
        {
            _view.UpdateLocalAndWorldPosition(localPosition, worldPosition);
        }

        #endregion

        protected virtual void OnPositionBarClick()
        {
            // The analytics event is logged before listeners are notified, so it is recorded even
            // when nobody subscribes.
            Flurry.LogEventWithParameters("PositionInfoView",
                new Dictionary<string, string> { { "click", "PositionBar" } });
            var handler = PositionBarClick;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
