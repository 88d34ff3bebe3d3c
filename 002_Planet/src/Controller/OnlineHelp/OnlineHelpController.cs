/*
 * Runs the online help screen. Each help button opens an external page from a fixed table, except
 * ReportProblem, which opens a report window. The report's trimmed email is checked with a regex:
 * a valid email sends at once, an empty one asks whether to send without an email, and any other
 * value asks about an incorrect email. Those dialogs carry the report as a Couple of email and
 * message through ClosedWithArg. A negative answer reopens the report window. Each handler
 * unsubscribes on entry, so every show pairs with one close.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Windows.ReportProblemWindow;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Service.ModalWindowsService;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.MainMenu.OnlineHelpView;
using UnityEngine;

namespace Planet.Controller.OnlineHelp
{
	public class OnlineHelpController : OffsettableViewController, IViewController, IOnlineHelpController
	{
		/// <summary>
		/// Maps each help type to the page it opens. ReportProblem has no entry and is handled
		/// before the lookup; any other type missing from the table makes the indexer throw
		/// KeyNotFoundException.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<Planet.Enums.View.HelpType, string> _buttonsActions;
		private readonly Planet.View.MainMenu.OnlineHelpView.IOnlineHelpView _view;
		private readonly IViewControllerFactory _viewControllerFactory;
		private readonly Planet.Service.ModalWindowsService.IWindowsService _windowsService;
		private Planet.Controller.Shared.Windows.ReportProblemWindow.IReportProblemWindowController _reportProblemWindowController;
		
		private Planet.Controller.Shared.Windows.ReportProblemWindow.IReportProblemWindowController ReportProblemWindowController
		{
			get {
				return (this._reportProblemWindowController ?? (this._reportProblemWindowController = this._viewControllerFactory.CreateReportProblemWindowController()));
			}
		}

		public OnlineHelpController(Planet.View.IViewStack viewStack, Planet.View.MainMenu.OnlineHelpView.IOnlineHelpView view, IViewControllerFactory viewControllerFactory, Planet.Service.ModalWindowsService.IWindowsService windowsService, Planet.Controller.Shared.AdsTools.IAdsToolsController adsToolsController) : base(view, viewStack, adsToolsController)
		{
			Dictionary<Planet.Enums.View.HelpType, string> buttonsActions = new Dictionary<Planet.Enums.View.HelpType, string>();
			buttonsActions.Add(Planet.Enums.View.HelpType.Wiki, "http://planet-of-cubes.wikia.com/wiki/Planet_of_Cubes_Wiki");
			buttonsActions.Add(Planet.Enums.View.HelpType.Forum, "http://game.example/forums/planet-cubes-forum");
			buttonsActions.Add(Planet.Enums.View.HelpType.Videos, "https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
			buttonsActions.Add(Planet.Enums.View.HelpType.WebSite, "http://game.example/");
			buttonsActions.Add(Planet.Enums.View.HelpType.Updates, "http://game.example/content/updates/planetofcubes");
			buttonsActions.Add(Planet.Enums.View.HelpType.Facebook, "https://www.facebook.com/examplegame");
			buttonsActions.Add(Planet.Enums.View.HelpType.Twitter, "https://twitter.com/ExampleGame");
			buttonsActions.Add(Planet.Enums.View.HelpType.Support, "http://game.example/content/support-form?platform=googleplay");
			buttonsActions.Add(Planet.Enums.View.HelpType.Everyplay, "https://everyplay.com/planet-of-cubes/home");
			this._buttonsActions = buttonsActions;
			this._view = view;
			this._viewControllerFactory = viewControllerFactory;
			this._windowsService = windowsService;
			this._view.ButtonClicked += new System.Action<Planet.Enums.View.HelpType>(this.ViewOnButtonClicked);
		}

		public override Planet.View.IView View
		{
			get {
				return this._view;
			}
		}

		/// <summary>
		/// Only link clicks are logged to analytics; the report window is opened without a log
		/// event.
		/// </summary>
		private void ViewOnButtonClicked(Planet.Enums.View.HelpType type)
		{
			if (type == Planet.Enums.View.HelpType.ReportProblem)
			{
				this.ReportProblemWindowController.Closed += new System.Action<Planet.Enums.View.WindowButtonType, string, string>(this.ReportProblemWindowControllerOnClosed);
				this.ReportProblemWindowController.Show(default(string));
			}
			else
			{
				Flurry.LogEventWithParameters("OnlineHelpView", new System.Collections.Generic.Dictionary<string, string>() {{"button", type.ToString()}});
				UnityEngine.Application.OpenURL(this._buttonsActions[type]);
			}
		}

		private void ReportProblemWindowControllerOnClosed(Planet.Enums.View.WindowButtonType windowButtonType, string message, string email)
		{
			this.ReportProblemWindowController.Closed -= new System.Action<Planet.Enums.View.WindowButtonType, string, string>(this.ReportProblemWindowControllerOnClosed);
			switch (windowButtonType)
			{
				case WindowButtonType.Positive:
					message = message.Trim();
					email = email.Trim();
					if (this.IsValid(email))
					{
						global::Tools.ProblemReportSender.SendReportAProblem(email, message);
					}
					else
					{
						Planet.Tools.Couple<string, string> report = new Couple<string, string>{First = email, Second = message};
						if (email == string.Empty)
						{
							this._windowsService.DialogWindowController.ClosedWithArg += new System.Action<Planet.Enums.View.WindowButtonType, object>(this.ConfirmationSendReportWithoutEmailDialogClosed);
							this._windowsService.DialogWindowController.ShowConfirmationSendReportWithoutEmailDialog(report);
						}
						else
						{
							this._windowsService.DialogWindowController.ClosedWithArg += new System.Action<Planet.Enums.View.WindowButtonType, object>(this.ReportProblemIncorrectEmailDialogClosed);
							this._windowsService.DialogWindowController.ShowReportProblemIncorrectEmailDialog(report);
						}
					}
					break;

				case WindowButtonType.Negative:
				case WindowButtonType.Neutral:
					break;

				default:
					throw new System.ArgumentOutOfRangeException("windowButtonType");
			}
		}

		/// <summary>
		/// Positive sends the report with the email as entered and closes the report window.
		/// Negative and Neutral reopen the report window prefilled with the entered email so it can
		/// be corrected.
		/// </summary>
		private void ReportProblemIncorrectEmailDialogClosed(Planet.Enums.View.WindowButtonType windowButtonType, object reportData)
		{
			this._windowsService.DialogWindowController.ClosedWithArg -= new System.Action<Planet.Enums.View.WindowButtonType, object>(this.ReportProblemIncorrectEmailDialogClosed);
			Planet.Tools.Couple<string, string> report = (Planet.Tools.Couple<string, string>)reportData;
			switch (windowButtonType)
			{
				case WindowButtonType.Positive:
					if (report != null)
					{
						global::Tools.ProblemReportSender.SendReportAProblem(report.First, report.Second);
						this.ReportProblemWindowController.Close();
					}
					break;

				case WindowButtonType.Negative:
				case WindowButtonType.Neutral:
					this.ReportProblemWindowController.Closed += new System.Action<Planet.Enums.View.WindowButtonType, string, string>(this.ReportProblemWindowControllerOnClosed);
					this.ReportProblemWindowController.Show(report.First);
					break;
			}
		}

		/// <summary>
		/// Positive sends the report with an empty email. Negative and Neutral reopen a blank
		/// report window, since the message was not carried back.
		/// </summary>
		private void ConfirmationSendReportWithoutEmailDialogClosed(Planet.Enums.View.WindowButtonType windowButtonType, object reportData)
		{
			this._windowsService.DialogWindowController.ClosedWithArg -= new System.Action<Planet.Enums.View.WindowButtonType, object>(this.ConfirmationSendReportWithoutEmailDialogClosed);
			Planet.Tools.Couple<string, string> report = (Planet.Tools.Couple<string, string>)reportData;
			switch (windowButtonType)
			{
				case WindowButtonType.Positive:
					if (report != null)
					{
						global::Tools.ProblemReportSender.SendReportAProblem(report.First, report.Second);
					}
					break;

				case WindowButtonType.Negative:
				case WindowButtonType.Neutral:
					this.ReportProblemWindowController.Closed += new System.Action<Planet.Enums.View.WindowButtonType, string, string>(this.ReportProblemWindowControllerOnClosed);
					this.ReportProblemWindowController.Show(default(string));
					break;
			}
		}

		private bool IsValid(string emailaddress)
		{
			return new Regex(@"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", System.Text.RegularExpressions.RegexOptions.IgnoreCase).IsMatch(emailaddress);
		}
	}
}
