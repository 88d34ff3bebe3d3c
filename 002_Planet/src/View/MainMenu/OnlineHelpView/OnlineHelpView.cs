/*
 * Shows the online help menu. Each visible link button raises ButtonClicked with its HelpType, and
 * the back button acts like Escape. Four buttons (Forum, Support, Updates, WebSite) are hidden at
 * construction, though their labels are still localized. For ad offsets, the view's whole widget
 * is the only anchor shifted, whichever edge is offset.
 */
using System;
using System.Collections.Generic;
using Planet.Ads;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;

namespace Planet.View.MainMenu.OnlineHelpView
{
    public class OnlineHelpView : OffsettableView, IOnlineHelpView
    {
        #region Events
        public event Action<HelpType> ButtonClicked;
        #endregion
        #region Fields
        [Specify("CancelButton")] private UIButtonAdv _cancelButton;
        [Specify("Items/Container/Everyplay")] private UIButtonAdv _everyplayButton;
        [Specify("Items/Container/Facebook")] private UIButtonAdv _facebookButton;
        [Specify("Items/Container/Forum")] private UIButtonAdv _forumButton;
        [Specify("TopStrip/Label")] private UILabel _label;
        [Specify("Items/Container/ProblemReport")] private UIButtonAdv _problemReportButton;
        [Specify("Items/Container/Support")] private UIButtonAdv _supportButton;
        [Specify("Items/Container/Twitter")] private UIButtonAdv _twitterButton;
        [Specify("Items/Container/Updates")] private UIButtonAdv _updatesButton;
        [Specify("Items/Container/Videos")] private UIButtonAdv _videosButton;
        [Specify("Items/Container/WebSite")] private UIButtonAdv _webSiteButton;
        [Specify("Items/Container/Wiki")] private UIButtonAdv _wikiButton;
        [Specify] private UIWidget _widget;

        #endregion
        public OnlineHelpView(
            [Resource(
                "Prefabs/View/MainMenu/OnlineHelp",
                ScenePath = "UI Root/MainMenu")] TestableGameObject obj,
            IUIRootInheritor uiRoot)
            : base(obj)
        {
            _widget.SetAnchor(uiRoot.Transform);
            // Only six buttons get handlers. Everyplay maps to HelpType.Everyplay and the problem
            // report button maps to HelpType.ReportProblem.
            _facebookButton.Clicked +=
                () =>
                OnButtonClicked(HelpType.Facebook);
            _twitterButton.Clicked +=
                () =>
                OnButtonClicked(HelpType.Twitter);
            _videosButton.Clicked +=
                () =>
                OnButtonClicked(HelpType.Videos);
            _wikiButton.Clicked +=
                () =>
                OnButtonClicked(HelpType.Wiki);
            _everyplayButton.Clicked +=
                () =>
                OnButtonClicked(HelpType.Everyplay);
            _problemReportButton.Clicked +=
                () =>
                OnButtonClicked(HelpType.ReportProblem);
            // These four stay inactive and raise nothing, since no click handler is attached to
            // them.
            _forumButton.gameObject.SetActive(false);
            _supportButton.gameObject.SetActive(false);
            _updatesButton.gameObject.SetActive(false);
            _webSiteButton.gameObject.SetActive(false);
            // Back sends the same EscapePressed event as the Escape key.
            _cancelButton.Clicked += OnEscapePressed;
        }

        protected override void UpdateLocalization()
        {
            // The title strip reuses the common Help string that the main menu's help button also
            // shows.
            _label.text = LangResources.Common.Help;
            _facebookButton.Label.text = LangResources.OnlineHelp.Facebook;
            _forumButton.Label.text = LangResources.OnlineHelp.Forum;
            _supportButton.Label.text = LangResources.OnlineHelp.Support;
            _twitterButton.Label.text = LangResources.OnlineHelp.Twitter;
            _updatesButton.Label.text = LangResources.OnlineHelp.Updates;
            // The Videos button shows the YouTube string, while the Everyplay button below shows
            // the Videos string.
            _videosButton.Label.text = LangResources.OnlineHelp.YouTube;
            _webSiteButton.Label.text = LangResources.OnlineHelp.WebSite;
            _wikiButton.Label.text = LangResources.OnlineHelp.Wiki;
            _cancelButton.Label.text = LangResources.Windows.Back;
            _everyplayButton.Label.text = LangResources.OnlineHelp.Videos;
            _problemReportButton.Label.text = LangResources.Messages.ReportTheProblem;
        }

        private void OnButtonClicked(HelpType type)
        {
            if (ButtonClicked != null) ButtonClicked(type);
        }

        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            // The offset direction is ignored. The single entry wraps the root widget, with the
            // true flag reaching SetVerticalOffset as OnlyDirectionAnchor.
            return new List<OriginalAnchor>
                   {
                       new OriginalAnchor(_widget, true)
                   };
        }
    }
}
