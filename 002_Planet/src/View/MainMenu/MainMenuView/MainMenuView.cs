/*
 * Builds the main menu screen and turns its buttons into MainMenuButtonType events, closing the
 * language drop-down before every one. Initialize must run to fill the drop-down with pooled
 * items, one per supported language. Picking an entry raises LocalizationChanged with that
 * language's prefix. The account label is refreshed from IOptions on Show and on localization
 * updates. When an ad offset arrives, the base class shifts the anchors this class lists for the
 * top or bottom edge, and then the widgets on that edge are re-anchored here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Ads;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory;
using Planet.View.Shared.DropDown;
using Planet.View.Shared.DropDown.DropDownItem;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.MainMenu.MainMenuView
{
    public class MainMenuView : OffsettableView, IMainMenuView
    {
        #region Events
        public event Action<MainMenuButtonType> ButtonClicked;
        public event Action<string> LocalizationChanged;
        #endregion
        #region Fields
        [Specify("Account/AccountLabel")] private UILabel _accountLabel;
        [Specify("Buttons")] private UIWidget _buttonsWidget;
        [Specify("Buttons/4.HelpButton")] private UIButtonAdv _helpButton;
        [Specify("InviteFriendsButton")] private UIButtonAdv _inviteButton;
        [Specify("DropDown", CreateIfMissing = true)] private DropDown<string> _languageDropDown;
        [Specify("LogoSprite")] private UISprite _logoSprite;
        [Specify("Account/LogOutButton")] private UIButtonAdv _logOutButton;
        [Specify("Buttons/5.MoreButton")] private UIButtonAdv _moreButton;
        [Specify("Buttons/2.OptionsButton")] private UIButtonAdv _optionsButton;
        [Specify("Buttons/0.PlayButton")] private UIButtonAdv _playButton;
        [Specify("Buttons/1.RateUsButton")] private UIButtonAdv _rateUsButton;
        [Specify("Buttons/3.SkinButton")] private UIButtonAdv _skinButton;
        [Specify("StoreButton")] private UIButtonAdv _storeButton;
        [Specify("VersionLabel")] private UILabel _versionLabel;
        [Specify] private UIWidget _widget;
        /// <summary>
        /// Pool that supplies the drop-down entries. Initialize returns all earlier entries to it
        /// before creating new ones.
        /// </summary>
        private readonly IPoolableFactory<IStringDropDownItem> _dropDownItemFactory;
        private readonly IOptions _options;
        #endregion
        public MainMenuView(
            [Resource(
                "Prefabs/View/MainMenu/MainMenu",
                ScenePath = "UI Root/MainMenu")] TestableGameObject obj,
            IUIRootInheritor uiRootInheritor,
            IOptions options,
            IPoolableFactory<IStringDropDownItem> dropDownItemFactory)
            : base(obj)
        {
            _options = options;
            _dropDownItemFactory = dropDownItemFactory;
            _widget.SetAnchor(uiRootInheritor.Transform);
            // Labels are set now for the first display. The store label and the version label are
            // set only in UpdateLocalization.
            _optionsButton.Label.text = LangResources.Common.Options;
            _moreButton.Label.text = LangResources.MainMenu.More;
            _rateUsButton.Label.text = LangResources.MainMenu.Rate;
            _playButton.Label.text = LangResources.Common.Play;
            _skinButton.Label.text = LangResources.Common.Skin;
            _inviteButton.Label.text = LangResources.Common.InviteFriends;
            // Left empty until UpdateInfo fills it from the last session type.
            _accountLabel.text = null;
            _helpButton.Label.text = LangResources.Common.Help;
            _helpButton.Clicked +=
                () =>
                OnButtonClicked(MainMenuButtonType.Help);
            _moreButton.Clicked +=
                () =>
                OnButtonClicked(MainMenuButtonType.More);
            _optionsButton.Clicked +=
                () =>
                OnButtonClicked(MainMenuButtonType.Options);
            _skinButton.Clicked +=
                () =>
                OnButtonClicked(MainMenuButtonType.Skin);
            _playButton.Clicked +=
                () =>
                OnButtonClicked(MainMenuButtonType.Play);
            _rateUsButton.Clicked +=
                () =>
                OnButtonClicked(MainMenuButtonType.RateUs);
            // The account label is cleared before the event fires, so it stays blank until the
            // next UpdateInfo.
            _logOutButton.Clicked +=
                () =>
                {
                    _accountLabel.text = null;
                    OnButtonClicked(MainMenuButtonType.LogOut);
                };
            _inviteButton.Clicked +=
                () =>
                OnButtonClicked(MainMenuButtonType.Invite);
            // With the store off, the button is disabled and never gets a click handler.
            if (PlatformDependentConstants.StoreEnabled)
            {
                _storeButton.Clicked +=
                    () =>
                    OnButtonClicked(MainMenuButtonType.Store);
            }
            else
            {
                _storeButton.Enabled = false;
            }
            _languageDropDown.Clicked += LanguageDropDownOnClicked;
            // A click on the view's own widget closes the drop-down, so the list collapses when
            // the user taps outside it.
            UIEventListener.Get(_widget.gameObject).onClick += WidgetOnClick;
        }

        public void Initialize(IList<SystemLanguage> supportedLocalizations, SystemLanguage current)
        {
            var items = new List<IDropDownItem<string>>(supportedLocalizations.Count);
            // Entries from an earlier call go back to the pool first, so calling Initialize again
            // rebuilds the list rather than appending to it.
            _dropDownItemFactory.PutAll();
            foreach (SystemLanguage local in supportedLocalizations)
            {
                var newItem = _dropDownItemFactory.Create();
                // The language's prefix is passed for both item arguments. The same pair form is
                // used below when selecting the current entry.
                string prefix = Tools.Tools.GetLocalPrefix(local);
                newItem.Initialize(_languageDropDown.ItemsTransform, prefix, prefix);
                items.Add(newItem);
            }
            // The list opens above the drop-down.
            _languageDropDown.Initialize(items, UIPopupList.Position.Above);
            string localPrefix = Tools.Tools.GetLocalPrefix(current);
            _languageDropDown.Update(localPrefix, localPrefix);
        }

        public void UpdateInfo()
        {
            // Facebook sessions are greeted by the stored name through a format string. Any enum
            // value not listed here throws ArgumentOutOfRangeException.
            switch (_options.LastSessionType)
            {
                case SessionType.None:
                    _accountLabel.text = "This shouldn't happen";
                    break;
                case SessionType.Guest:
                    _accountLabel.text = LangResources.MainMenu.PlayingAsGuest;
                    break;
                case SessionType.Facebook:
                    _accountLabel.text = string.Format(LangResources.MainMenu.HelloUsername, _options.FacebookName);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override void SetOffset(int offset, AdsManager.OffsetDirection offsetDirection)
        {
            // None is rejected here before the base call, which also returns early on None.
            if (offsetDirection == AdsManager.OffsetDirection.None)
            {
                return;
            }
            base.SetOffset(offset, offsetDirection);
            // After the base moves the stored anchors, the widgets on the affected edge re-run
            // their anchoring. The top set also includes the account label and the store button,
            // which are not in the stored anchor list.
            switch (offsetDirection)
            {
                case AdsManager.OffsetDirection.Top:
                    _accountLabel.ResetAndUpdateAnchors();
                    _inviteButton.ResetAndUpdateAnchors();
                    _storeButton.ResetAndUpdateAnchors();
                    _logoSprite.ResetAndUpdateAnchors();
                    break;
                case AdsManager.OffsetDirection.Bottom:
                    _languageDropDown.Background.ResetAndUpdateAnchors();
                    _versionLabel.ResetAndUpdateAnchors();
                    _buttonsWidget.ResetAndUpdateAnchors();
                    break;
                default:
                    throw new ArgumentOutOfRangeException("offsetDirection", offsetDirection, null);
            }
        }

        public override void Show()
        {
            // The account text is refreshed before the base Show makes the view visible.
            UpdateInfo();
            base.Show();
        }

        private void LanguageDropDownOnClicked(string local)
        {
            // Listeners receive the new prefix first, and then the drop-down shows it as selected.
            OnLocalizationChanged(local);
            _languageDropDown.Update(local, local);
        }

        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            // Lists which widgets the base class shifts for each edge. OffsettableView captures
            // this list the first time an offset is applied.
            var result = new List<OriginalAnchor>();
            switch (offsetDirection)
            {
                case AdsManager.OffsetDirection.Top:
                    result.AddRange(new[]
                                    {
                                        new OriginalAnchor(_inviteButton.Background),
                                        new OriginalAnchor(_logOutButton.Background),
                                        new OriginalAnchor(_logoSprite),
                                    });
                    break;
                case AdsManager.OffsetDirection.Bottom:
                    result.AddRange(new[]
                                    {
                                        new OriginalAnchor(_versionLabel),
                                        new OriginalAnchor(_buttonsWidget),
                                        new OriginalAnchor(_languageDropDown.Background),
                                    });
                    break;
                default:
                    throw new ArgumentOutOfRangeException("offsetDirection", offsetDirection, null);
            }
            return result;
        }

        protected override void UpdateLocalization()
        {
            _optionsButton.Label.text = LangResources.Common.Options;
            _moreButton.Label.text = LangResources.MainMenu.More;
            _helpButton.Label.text = LangResources.Common.Help;
            _rateUsButton.Label.text = LangResources.MainMenu.Rate;
            _playButton.Label.text = LangResources.Common.Play;
            _skinButton.Label.text = LangResources.Common.Skin;
            _inviteButton.Label.text = LangResources.Common.InviteFriends;
            _storeButton.Label.text = LangResources.Store.Shop;
            // The version text joins the localized word with a fixed version string.
            _versionLabel.text = String.Format("{0} {1}", LangResources.MainMenu.Version, "2.1.5");

            // The account label text depends on the language too, so it is rebuilt here.
            UpdateInfo();
        }

        private void OnButtonClicked(MainMenuButtonType buttonType)
        {
            // Every menu button collapses the language list before its event fires.
            _languageDropDown.Close();
            if (ButtonClicked != null) ButtonClicked(buttonType);
        }

        private void OnLocalizationChanged(string value)
        {
            if (LocalizationChanged != null) LocalizationChanged(value);
        }

        private void WidgetOnClick(GameObject go)
        {
            _languageDropDown.Close();
        }
    }
}
