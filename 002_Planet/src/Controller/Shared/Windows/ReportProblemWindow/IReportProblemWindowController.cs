/*
 * Problem report dialog: Show accepts an optional email that is null by default, and Closed
 * reports the button and two strings.
 */
namespace Planet.Controller.Shared.Windows.ReportProblemWindow
{
    using System;

    using Planet.Controller.Shared.Windows.InputWindow;
    using Planet.Enums.View;

    public interface IReportProblemWindowController : IInteractableViewController, IModalBaseViewController, IViewController, IInputWindowController
    {
        event Action<WindowButtonType, string, string> Closed;

        void Show(string email = null);
    }
}
