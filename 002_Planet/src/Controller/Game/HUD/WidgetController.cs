/*
 * Base for HUD widgets. It records when the HUD view reports ready, re-raises that as its own
 * Ready event, and exposes the view's widget transform and dead area.
 */
#region using

using System;
using Planet.View;
using Planet.View.Game.HUD;
using UnityEngine;

#endregion

namespace Planet.Controller.Game.HUD
{
    public abstract class WidgetController : ViewController, IWidgetController
    {
        private readonly IHUDView _view;
        private bool _isReady;

        protected WidgetController(IViewStack viewStack, IHUDView view) : base(viewStack)
        {
            _view = view;
            view.Ready += BaseHUDViewOnReady;
        }

        public Transform Widget
        {
            get { return _view.Widget.transform; }
        }

        public event Action Ready
        {
            // A handler added after the view is ready hooks StateChanged. The next enable then
            // raises Ready for every handler subscribed at that time. Handlers added earlier are
            // served by BaseHUDViewOnReady.
            add
            {
                _ready += value;
                if (_isReady)
                    _view.StateChanged += ViewOnStateChanged;
            }
            remove { _ready -= value; }
        }

        private void BaseHUDViewOnReady()
        {
            // Set before raising, so handlers that subscribe during the event take the late path.
            _isReady = true;
            OnReady();
        }

        private void ViewOnStateChanged(bool enabled)
        {
            // Unsubscribes itself on the next enable, so each late subscription is served once.
            if (!enabled)
                return;
            _view.StateChanged -= ViewOnStateChanged;
            OnReady();
        }

        protected void OnReady()
        {
            if (_ready != null)
                _ready();
        }

        public UnityEngine.Rect DeadArea
        {
            get { return _view.DeadArea; }
        }

        private event Action _ready;
    }
}
