/*
 * Problem report window built on the input dialog contracts; SetParameters takes an email label
 * and initial email, and Closed reports the button type with two strings.
 */
using System;
using Planet.Enums.View;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.InputWindow;
using Planet.View.Shared.Windows.MessageWindow;
using Uniject;

namespace Planet.View.Shared.Windows.ReportProblemView
{
    public interface IReportProblemView : ITestableComponent, IInteractableView, IOffsettableView, IDialogWindowView, IMessageWindowView, IInputWindowView, IModalView
    {
        event Action<WindowButtonType, string, string> Closed;
        void SetParameters(string emailLabelString, string initialEmail);
    }
}
