/*
 * Base for windows that live on a shared view stack, respond to the escape key and set banner ad
 * visibility when shown. ShowView puts the controller on top of the stack and hides the previous
 * top. Close pops it and shows the window beneath again. Escape handling is switched off while a
 * modal window is open and back on when it closes. Subclasses override ShowAds to keep a banner
 * visible and OnEscapePressed to change what escape does.
 */
using System;
using System.Collections.Generic;
using Planet.Ads;
using Planet.Controller.Shared.AdsTools;
using Planet.View;
using Uniject.Interface;

namespace Planet.Controller
{
    public abstract class InteractableViewController : ViewController, IInteractableViewController
    {
        private readonly IAdsToolsController _adsToolsController;
        private readonly IInteractableView _view;
        /// <summary>
        /// Tracks whether OnEscapePressed is attached to the view, so ProcessEscape never attaches
        /// it twice.
        /// </summary>
        protected bool ProcessingEscape;

        protected InteractableViewController(IInteractableView view, IViewStack viewStack,
            Controller.Shared.AdsTools.IAdsToolsController adsToolsController)
            : base(viewStack)
        {
            _view = view;
            _adsToolsController = adsToolsController;
            // Escape is handled from construction on, before the view is first shown.
            ProcessEscape(true);
        }

        public event Action Closed;


        protected virtual bool ShowAds
        {
            get { return false; }
        }

        public virtual void Hide()
        {
            // Detaches the banner handler attached by Subscribe, so a hidden window no longer
            // closes the ads tools.
            AdsManager.BannerAdHid -= AdsManagerOnBannerAdHid;
            base.Close();
        }

        public virtual void OnModalWindowClosed()
        {
            // Restores this window's banner state and escape handling once the modal window above
            // it is gone.
            SetAdsState();
            ProcessEscape(true);
        }

        public void OnModalWindowShown()
        {
            ProcessEscape(false);
        }

        public virtual void ShowView(bool nonStackable)
        {
            // An already shown view changes nothing, including the stack.
            if (View.IsShown)
            {
                return;
            }
            // Non-stackable windows are shown without touching the stack.
            if (!nonStackable)
            {
                // A window already on top stays in place; otherwise the current top is hidden and
                // this one moves to the top, removed first so it appears on the stack only once.
                if (!IsOnTop)
                {
                    if (ViewStack.Any())
                    {
                        ViewStack.Peek().Hide();
                    }
                    if (ViewStack.Contains(this))
                    {
                        ViewStack.Remove(this);
                    }
                    ViewStack.Push(this);
                }
            }
            if (!ProcessingEscape)
            {
                ProcessEscape(true);
            }
            base.ShowView();
            Subscribe();
            // Subscribe attaches the banner-hidden handler on each show, and Hide detaches it
            // again.
            SetAdsState();
        }

        public override void Close()
        {
            // With a non-empty stack, only the top window closes; a call from a window below the
            // top does nothing and raises no Closed.
            if (ViewStack.Any())
            {
                if (ViewStack.Peek() == this)
                {
                    ViewStack.Pop().Hide();
                    if (ViewStack.Any())
                    {
                        // The window beneath is shown again through its own ShowView.
                        ViewStack.Peek().ShowView();
                    }
                    OnClosed();
                }
            }
            else
            {
                // Without a stack, the window is only hidden before Closed is raised.
                Hide();
                OnClosed();
            }
        }

        public sealed override void ShowView()
        {
            // Sealed so subclasses customize showing through the bool overload; plain calls always
            // go through the stack.
            ShowView(false);
        }

        protected virtual void AdsManagerOnBannerAdHid()
        {
            _adsToolsController.Close();
        }

        protected virtual void OnEscapePressed()
        {
            Close();
        }

        public virtual IList<IReleasable> Release()
        {
            _view.EscapePressed -= OnEscapePressed;
            // Detaches escape and returns an empty list, leaving nothing further to release.
            return new List<IReleasable>();
        }

        protected virtual void OnClosed()
        {
            var handler = Closed;
            if (handler != null)
            {
                handler();
            }
        }

        protected void SetAdsState()
        {
            // ShowAds is false unless overridden, so such windows hide all banners when shown.
            if (ShowAds)
            {
                AdsManager.ShowBannerAd(string.Empty);
            }
            else
            {
                AdsManager.HideAllBannerAds();
            }
        }

        protected virtual void Subscribe()
        {
            AdsManager.BannerAdHid += AdsManagerOnBannerAdHid;
        }

        private void ProcessEscape(bool process)
        {
            // Does nothing when already in the requested state, which keeps the handler attached
            // at most once.
            if (ProcessingEscape == process)
            {
                return;
            }
            ProcessingEscape = process;
            if (process)
            {
                _view.EscapePressed += OnEscapePressed;
            }
            else
            {
                _view.EscapePressed -= OnEscapePressed;
            }
        }
    }
}
