/*
 * Controls the ad overlay: the background behind a banner, the close button for removing ads, and
 * the dead area the banner covers. It caches the last background offset so repeated values are not
 * sent again. It shows or hides the close button only when the store offers the remove-ads
 * exchange. Clicks and dead-area changes from the view are re-raised as its own events.
 */
using System;
using Planet.Ads;
using Planet.Service.Store;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.Shared.AdsTools;
using UnityEngine;

namespace Planet.Controller.Shared.AdsTools
{
    internal class AdsToolsController : ViewController, IAdsToolsController
    {
        private readonly IStoreService _storeService;
        private readonly IAdsToolsView _view;
        /// <summary>
        /// Starts at zero, so an early SetBackgroundState with zero is skipped.
        /// </summary>
        private int _offset;

        public AdsToolsController(IViewStack viewStack, IAdsToolsView view, IStoreService storeService) : base(viewStack)
        {
            _view = view;
            _storeService = storeService;
            _view.Clicked += ViewOnClicked;
            _view.DeadAreaChanged += ViewOnDeadAreaChanged;
        }

        public event Action Clicked;

        public event Action DeadAreaChanged;

        /// <summary>
        /// Updated from the view before DeadAreaChanged is raised, so handlers read the new
        /// rectangle.
        /// </summary>
        public Rect DeadArea { get; private set; }

        public override IView View
        {
            get { return _view; }
        }

	    public void HideCloseButton()
        {
            // When the remove-ads exchange is unavailable, both hiding and showing the button are
            // skipped.
            if (!_storeService.RemoveAdsExchangeAvailable)
                return;
            _view.HideCloseButton();
        }

        public void SetBackgroundState(int offset, AdsManager.OffsetDirection offsetDirection = AdsManager.OffsetDirection.None)
        {
            if (_offset == offset)
                return;
            _offset = offset;
            _view.SetBackgroundState(offset, offsetDirection);
        }

        public void ShowCloseButton(Vector2i screenPosition)
        {
            if (!_storeService.RemoveAdsExchangeAvailable)
                return;
            _view.ShowCloseButton(screenPosition);
        }

        /// <summary>
        /// Close resets the overlay (close button hidden, background offset cleared) rather than
        /// popping a view.
        /// </summary>
        public override void Close()
        {
            HideCloseButton();
            SetBackgroundState(0, AdsManager.OffsetDirection.None);
        }

        private void ViewOnClicked()
        {
            OnClicked();
        }

        private void ViewOnDeadAreaChanged(Rect rect)
        {
            DeadArea = rect;
            OnDeadAreaChanged();
        }

        private void OnClicked()
        {
            // The delegate is copied to a local before the null check.
            Action handler = Clicked;
            if (handler != null) handler();
        }

        private void OnDeadAreaChanged()
        {
            if (DeadAreaChanged != null)
                DeadAreaChanged();
        }
    }
}
