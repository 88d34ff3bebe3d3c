/*
 * Opens the screenshot view with a given texture and reports the closing button, a message and a
 * texture back to one subscriber. Show passes the texture to the view before ShowView. The view's
 * Closed event, subscribed in the constructor, is relayed unchanged through ViewOnClosed and
 * OnClosed to _closed.
 */
using System;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.InputWindow;
using Planet.Enums.View;
using Planet.View;
using Planet.View.Shared.Windows.ScreenshotWindow;
using UnityEngine;

namespace Planet.Controller.Shared.Windows.ScreenshotWindow
{
    internal class ScreenshotWindowController : InputWindowController, IScreenshotWindowController
    {
        #region Fields

        private Action<WindowButtonType, string, Texture2D> _closed;

        #endregion

        #region Con(De)structors

        public ScreenshotWindowController(IViewStack viewStack, IScreenshotWindowView view, IModalViewStack modalViewStack,
            IAdsToolsController adsToolsController)
            : base(viewStack, view, modalViewStack, adsToolsController)
        {
            // View here is the property below, so the subscription is made on the view cast to
            // IScreenshotWindowView, which carries the three-argument Closed event.
            View.Closed += ViewOnClosed;
        }

        #endregion

        #region Events

        public event Action<WindowButtonType, string, Texture2D> Closed
        {
            add
            {
                // Setting null first makes each add replace the previous handler, so only the
                // latest subscriber hears the close.
                _closed = null;
                _closed += value;
            }
            remove { _closed -= value; }
        }

        #endregion

        #region Properties

        public new IScreenshotWindowView View
        {
            get { return (IScreenshotWindowView) base.View; }
        }


        #endregion

        #region Methods

        private void ViewOnClosed(WindowButtonType buttonType, string message, Texture2D texture)
        {
            OnClosed(buttonType, message, texture);
        }

        #endregion

        #region Event invocators

        private void OnClosed(WindowButtonType buttonType, string message, Texture2D texture)
        {
            Action<WindowButtonType, string, Texture2D> handler = _closed;
            if (handler != null) handler(buttonType, message, texture);
        }

        #endregion

        #region Miscellaneous

        public void Show(Texture2D texture)
        {
            View.SetParameters(texture);
            ShowView();
        }

        /// <summary>
        /// Overrides the base ShowAds value with false for this window only.
        /// </summary>
        protected override bool ShowAds
        {
            //Здесь реклама просто мешает.
            get { return false; }
        }

        #endregion
    }
}
