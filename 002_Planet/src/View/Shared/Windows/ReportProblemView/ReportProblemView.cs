/*
 * A problem-report form built on the input window. The inherited input holds an email address and
 * a separate input holds the message. When the base dialog closes, this view raises its own
 * three-argument Closed event with the button result, the message and the email. SetParameters
 * sets the email caption and opens the form with fixed texts, a 40-character email limit, focus
 * and the TrueType font. The background is stretched between the UI root's sides and keeps the
 * screen's aspect ratio.
 */
using System;

using Planet.Controller;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;

using UnityEngine;

using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.Windows.ReportProblemView
{
    public class ReportProblemView : InputWindow.InputWindowView, IReportProblemView
    {
        /// <summary>
        /// Passed as maxChars, so it limits the inherited input, which holds the email.
        /// </summary>
        private const int MaxMailChars = 40;

        [Specify("EmailFeedbackLabel")]
        private UILabel _emailFeedbackLabel;

        [Specify("MessageInput")]
        private UIInput _messageInput;

        [Specify("Background")]
        private UIWidget _backgroundWidget;

        public ReportProblemView(
            [Resource("Prefabs/View/Shared/Windows/ReportProblem", ScenePath = "UI Root/ModalWindowsPanel")]
            TestableGameObject obj,
            IDelayedStartLauncher delayedStartLauncher,
            IUIRootInheritor inheritor,
            [Resource("Fonts/TTF/Arial")]
            Font unityFont,
            [Resource("Fonts/MolotFont")]
            UIFont nguiFont)
            : base(obj, delayedStartLauncher, inheritor, unityFont, nguiFont)
        {
            // base.Closed is DialogWindowView's one-argument event, which the new Closed below
            // hides.
            base.Closed += BaseOnClosed;

            _backgroundWidget.SetUnifiedAnchor(inheritor.Transform);

            // The background sits 60 units in from the left and right edges of the UI root.
            _backgroundWidget.leftAnchor.absolute = 60;
            _backgroundWidget.rightAnchor.absolute = -60;

            // The float cast avoids integer division. Example: 1920x1080 gives 1.777..., and the
            // height follows from the width.
            _backgroundWidget.aspectRatio = Screen.width / (float)Screen.height;
            _backgroundWidget.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
        }

        /// <summary>
        /// Hides DialogWindowView.Closed, so a listener attached through a base-class reference
        /// gets only the one-argument event.
        /// </summary>
        public new event Action<WindowButtonType, string, string> Closed;

        private void BaseOnClosed(WindowButtonType windowButtonType)
        {
            // Argument order is message first, then email.
            OnClosed(windowButtonType, _messageInput.value, InputText);
        }

        public void SetParameters(string emailLabelString, string initialEmail)
        {
            _emailFeedbackLabel.text = emailLabelString;

            // A null email becomes an empty string in the input. Focus and the TrueType font are
            // both turned on.
            SetParameters(
                LangResources.Messages.ProblemReportTitle,
                LangResources.Messages.EnterMessage,
                initialEmail ?? string.Empty,
                LangResources.Messages.ReportTheProblem,
                LangResources.Windows.Cancel,
                MaxMailChars,
                true,
                true);
        }

        private void OnClosed(WindowButtonType buttonType, string message, string email)
        {
            var handler = Closed;

            if (null != handler)
            {
                handler.Invoke(buttonType, message, email);
            }
        }
    }
}
