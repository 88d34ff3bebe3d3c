/*
 * Wraps the report-problem view so a caller can open it with an optional prefilled email. The
 * caller gets back which button closed it, plus the typed message and email. The constructor
 * subscribes to the view's close, which flows through ViewOnClosed and OnClosed to the single
 * handler held in _closed.
 */
using System;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.InputWindow;
using Planet.Enums.View;
using Planet.View;
using Planet.View.Shared.Windows.ReportProblemView;

namespace Planet.Controller.Shared.Windows.ReportProblemWindow
{
    internal class ReportProblemWindowController : InputWindowController, IReportProblemWindowController
    {
        #region Fields

        private Action<WindowButtonType, string, string> _closed;

        #endregion

        #region Con(De)structors

        public ReportProblemWindowController(IViewStack viewStack, IReportProblemView view, IModalViewStack modalViewStack,
            IAdsToolsController adsToolsController)
            : base(viewStack, view, modalViewStack, adsToolsController)
        {
            this.View.Closed += ViewOnClosed;
        }

        #endregion

        #region Events

        public event Action<WindowButtonType, string, string> Closed
        {
            add
            {
                // Clearing before adding keeps at most one subscriber, so a second += replaces the
                // first instead of running both.
                _closed = null;
                _closed += value;
            }
            remove { _closed -= value; }
        }

        #endregion

        #region Methods

        public void Show(string email = null)
        {
            // When Show is called with no argument, email is null and goes to the view as null
            // alongside the EmailForFeedback message.
            View.SetParameters(Enums.LangResources.Messages.EmailForFeedback, email);
            ShowView();
        }

        private void ViewOnClosed(WindowButtonType windowButtonType, string message, string email)
        {
            OnClosed(windowButtonType, message, email);
        }

        #endregion

        #region Properties

        public new IReportProblemView View
        {
            get { return (IReportProblemView) base.View; }
        }


        #endregion

        #region Event invocators

        private void OnClosed(WindowButtonType buttonType, string message, string email)
        {
            // Copying to a local before the null check means a remove between the check and the
            // call cannot turn the call into a null invocation.
            Action<WindowButtonType, string, string> handler = _closed;
            if (handler != null) handler(buttonType, message, email);
        }

        #endregion
    }
}
