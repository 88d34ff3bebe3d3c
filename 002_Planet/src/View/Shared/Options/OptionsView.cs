/*
 * Shared options screen that shows five groups of option rows, mirrors the values held in
 * IOptions, and turns user actions into events for a listener to apply. The constructor binds
 * every row's Clicked or Changed event to a handler. Most click handlers raise
 * ClickableOptionsItemClicked and then call Initialize, which re-reads every value from IOptions
 * and ISkinService, so the rows show whatever the subscriber changed. Slider moves go out through
 * SliderOptionsItemChanged or NamedValuesSliderOptionsItemChanged without a refresh. Only one
 * group is visible at a time: OptionsGroupButtonOnClicked switches groups, and Show always opens
 * on Profile.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Options;
using Planet.Service.Skin;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.MainMenu.Options.OptionsItem;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.Options
{
    internal class OptionsView : InteractableView, IOptionsView
    {
        [Specify("Title/Label")]
        private UILabel _titleLabel;

        [Specify("BackButton")]
        private UIButtonAdv _backButton;

        [Specify("Background")]
        private UISprite _background;

        #region Profile

        [Specify("ProfileGroup")]
        private GameObject _profileGroup;

        [Specify("ProfileGroup/Title/Label")]
        private UILabel _profileGroupLabel;

        [Specify("GroupButtons/Table/ProfileGroupButton")]
        private UIButtonAdv _profileGroupButton;

        [Specify("ProfileGroup/Skin", CreateIfMissing = true)]
        private SkinOptionsItem _skin;

        [Specify("ProfileGroup/Username", CreateIfMissing = true)]
        private ValueOptionsItem _username;

        [Specify("ProfileGroup/EnableNotifications", CreateIfMissing = true)]
        private ValueOptionsItem _enableNotifications;

        #endregion

        #region Graphics and Sound

        [Specify("GraphicsAndSoundGroup")]
        private GameObject _graphicsAndSoundGroup;

        [Specify("GraphicsAndSoundGroup/Title/Label")]
        private UILabel _graphicsAndSoundGroupLabel;

        [Specify("GroupButtons/Table/GraphicsAndSoundGroupButton")]
        private UIButtonAdv _graphicsAndSoundGroupButton;

        [Specify("GraphicsAndSoundGroup/EnableSound", CreateIfMissing = true)]
        private ValueOptionsItem _enableSound;

        [Specify("GraphicsAndSoundGroup/ViewDistance", CreateIfMissing = true)]
        private SliderOptionsItem _viewDistance;

        [Specify("GraphicsAndSoundGroup/EnableClouds", CreateIfMissing = true)]
        private ValueOptionsItem _enableClouds;

        [Specify("GraphicsAndSoundGroup/DisableNight", CreateIfMissing = true)]
        private ValueOptionsItem _disableNight;

        [Specify("GraphicsAndSoundGroup/DarkAreaBrightness", CreateIfMissing = true)]
        private SliderOptionsItem _darkAreaBrightness;

        #endregion
        #region Controls
        [Specify("ControlsGroup")]
        private GameObject _controlsGroup;

        [Specify("ControlsGroup/Title/Label")]
        private UILabel _controlsGroupLabel;

        [Specify("GroupButtons/Table/ControlsGroupButton")]
        private UIButtonAdv _controlsGroupButton;

        [Specify("ControlsGroup/InvertYAxis", CreateIfMissing = true)]
        private ValueOptionsItem _invertYAxis;

        /// <summary>
        /// Although its node is Help-LeftHanded, this row is labeled, filled and handled as the
        /// horizontal movement mode.
        /// </summary>
        [Specify("ControlsGroup/Help-LeftHanded", CreateIfMissing = true)]
        private ValueOptionsItem _helpOrHorizontalMovement;

        [Specify("ControlsGroup/SplitControls", CreateIfMissing = true)]
        private ValueOptionsItem _splitControls;

        [Specify("ControlsGroup/AutoJump", CreateIfMissing = true)]
        private ValueOptionsItem _autoJump;

        [Specify("ControlsGroup/HideMovePad", CreateIfMissing = true)]
        private ValueOptionsItem _hideMovePad;

        [Specify("ControlsGroup/TutorialEnabled", CreateIfMissing = true)]
        private ValueOptionsItem _enableTutorial;
        #endregion

        #region TexturePack
        [Specify("TexturePackGroup")]
        private GameObject _texturePackGroup;

        [Specify("TexturePackGroup/Title/Label")]
        private UILabel _texturePackGroupLabel;

        [Specify("GroupButtons/Table/TexturePackGroupButton")]
        private UIButtonAdv _texturePackGroupButton;

        [Specify("TexturePackGroup/Default", CreateIfMissing = true)]
        private TextureOptionsItem _defaultTexture;

        [Specify("TexturePackGroup/Pack1", CreateIfMissing = true)]
        private TextureOptionsItem _pack1Texture;
        #endregion

        #region RentChunk

        [Specify("RentChunkGroup")]
        private GameObject _rentChunkGroup;

        [Specify("RentChunkGroup/Title/Label")]
        private UILabel _rentChunkGroupLabel;

        [Specify("GroupButtons/Table/RentChunkGroupButton")]
        private UIButtonAdv _rentChunkGroupButton;

        /// <summary>
        /// Despite the AutoHideMyChunks node path, this slider shows the HighlightRentedChunks
        /// option and reports changes as an int.
        /// </summary>
        [Specify("RentChunkGroup/AutoHideMyChunks", CreateIfMissing = true)]
        private NamedValuesSliderOptionsItem<int> _highlightRentedChunks;

        [Specify("RentChunkGroup/ShowAlert", CreateIfMissing = true)]
        private ValueOptionsItem _showAlert;

        [Specify("RentChunkGroup/EnableAutoHighlight", CreateIfMissing = true)]
        private ValueOptionsItem _enableAutoHighlightMyChunks;
        #endregion

        /// <summary>
        /// Raised with the row type; the subscriber is expected to apply the change, after which
        /// most handlers call Initialize to redisplay it.
        /// </summary>
        public event Action<ClickableOptionsItemType> ClickableOptionsItemClicked;
        /// <summary>
        /// Carries the slider's raw 0–1 position, not the number shown on its label.
        /// </summary>
        public event Action<SliderOptionsItemType, float> SliderOptionsItemChanged;
        public event Action<int> NamedValuesSliderOptionsItemChanged;
        /// <summary>
        /// Read in the constructor for the view distance range and in Initialize for every
        /// displayed value.
        /// </summary>
        private readonly IOptions _options;
        private readonly ISkinService _skinService;
        /// <summary>
        /// Maps each group to its panel and its tab button so one switch can show one panel and
        /// mark one button.
        /// </summary>
        private readonly Dictionary<OptionsGroupType, Couple<GameObject, UIButtonAdv>> _optionsGroups;

        public OptionsView(
            [Resource("Prefabs/View/Shared/Options", ScenePath = "UI Root/Shared")] TestableGameObject obj,
            IOptions options,
            ISkinService skinService,
            IUIRootInheritor rootInheritor
            )
            : base(obj)
        {
            obj.Transform.LocalPosition = Vector3.forward * 200;
            _background.SetAnchor(rootInheritor.Transform);
            _options = options;
            _skinService = skinService;
            _optionsGroups = new Dictionary<OptionsGroupType, Couple<GameObject, UIButtonAdv>>()
            {
                {OptionsGroupType.Profile, new Couple<GameObject, UIButtonAdv>(_profileGroup, _profileGroupButton)},
                {
                    OptionsGroupType.GraphicsAndSound,
                    new Couple<GameObject, UIButtonAdv>(_graphicsAndSoundGroup, _graphicsAndSoundGroupButton)
                },
                {OptionsGroupType.Controls, new Couple<GameObject, UIButtonAdv>(_controlsGroup, _controlsGroupButton)},
                {OptionsGroupType.RentChunk, new Couple<GameObject, UIButtonAdv>(_rentChunkGroup, _rentChunkGroupButton)},
                {
                    OptionsGroupType.TexturePack,
                    new Couple<GameObject, UIButtonAdv>(_texturePackGroup, _texturePackGroupButton)
                },
            };
            // Five steps over 0–1, so the brightness slider labels read 1 to 5.
            _darkAreaBrightness.Initialize(5);
            _highlightRentedChunks.Initialize(Constants.AutoHideRentedChunksOptionValues);
            // Steps run from radius 2 up to MaxChunkletRadius: a maximum of 6 gives 6 − 2 + 1 = 5
            // steps, labeled 2 to 6.
            _viewDistance.Initialize(_options.MaxChunkletRadius - 2 + 1, 2);


            _backButton.Clicked += BackButtonOnClick;
            _username.Clicked += UsernameOnClick;
            _skin.Clicked += SkinOnClick;
            _enableNotifications.Clicked += EnableNotificationsOnClicked;
            _invertYAxis.Clicked += InvertYAxisOnClick;
            _enableSound.Clicked += EnableSoundOnClick;
            _profileGroupButton.Clicked +=
                () => OptionsGroupButtonOnClicked(OptionsGroupType.Profile);
            _graphicsAndSoundGroupButton.Clicked +=
                () => OptionsGroupButtonOnClicked(OptionsGroupType.GraphicsAndSound);
            _controlsGroupButton.Clicked +=
                () => OptionsGroupButtonOnClicked(OptionsGroupType.Controls);
            _rentChunkGroupButton.Clicked +=
                () => OptionsGroupButtonOnClicked(OptionsGroupType.RentChunk);
            _texturePackGroupButton.Clicked +=
                () => OptionsGroupButtonOnClicked(OptionsGroupType.TexturePack);
            _autoJump.Clicked += AutoJumpOnClicked;
            _disableNight.Clicked += DisableNightOnClicked;
            _enableClouds.Clicked += EnableCloudsOnClicked;
            _darkAreaBrightness.Changed += DarkAreaBrightnessOnChanged;
            _enableTutorial.Clicked += EnableTutorialOnClicked;
            _defaultTexture.Clicked += DefaultTextureOnClicked;
            _pack1Texture.Clicked += Pack1TextureOnClicked;
            _highlightRentedChunks.Changed += HighlightRentedChunksOnChanged;
            _showAlert.Clicked += ShowAlertOnClicked;
            _enableAutoHighlightMyChunks.Clicked += EnableAutoHighlightMyChunksOnClicked;
            // With a maximum of 2 or less there is no range to pick from, so the row is destroyed
            // and never subscribed; Initialize checks destroyed before touching it.
            if (_options.MaxChunkletRadius <= 2)
                _viewDistance.Obj.Destroy();
            else
                _viewDistance.Changed += ViewDistanceOnChanged;
            _helpOrHorizontalMovement.Clicked += HorizontalMovementOnClicked;
            _splitControls.Clicked += SplitControlsOnClick;
            _hideMovePad.Clicked += HideMovePadOnClicked;
        }

        /// <summary>
        /// Handlers of this kind raise the event first and call Initialize after, so the rows show
        /// the options as the subscriber left them.
        /// </summary>
        private void EnableAutoHighlightMyChunksOnClicked()
        {
            OnClickableOptionsItemClicked(ClickableOptionsItemType.EnableAutoHighlightMyChunks);
            Initialize();
        }

        private void ShowAlertOnClicked()
        {
            OnClickableOptionsItemClicked(ClickableOptionsItemType.ShowClosestAvailableChunkAlert);
            Initialize();
        }

        private void EnableNotificationsOnClicked()
        {
            OnClickableOptionsItemClicked(ClickableOptionsItemType.EnableNotifications);
            Initialize();
        }

        private void EnableTutorialOnClicked()
        {
            OnClickableOptionsItemClicked(ClickableOptionsItemType.TutorialEnable);
            Initialize();
        }

        private void Pack1TextureOnClicked()
        {
            OnClickableOptionsItemClicked(ClickableOptionsItemType.Pack1Texture);
            Initialize();
        }

        private void DefaultTextureOnClicked()
        {
            OnClickableOptionsItemClicked(ClickableOptionsItemType.DefaultTexture);
            Initialize();
        }

        private void DisableNightOnClicked()
        {
            OnClickableOptionsItemClicked(ClickableOptionsItemType.DisableNight);
            Initialize();
        }

        /// <summary>
        /// Re-sets every visible text from LangResources, and hands the rented-chunk slider its
        /// value list again.
        /// </summary>
        protected override void UpdateLocalization()
        {
            _titleLabel.text = LangResources.Common.Options;
            _backButton.Label.text = LangResources.Windows.Back;

            _profileGroupLabel.text = LangResources.Options.Profile;
            _controlsGroupLabel.text = LangResources.Options.Controls;
            _graphicsAndSoundGroupLabel.text = LangResources.Options.Graphics;
            _rentChunkGroupLabel.text = LangResources.ChunkRent.ChunkRentals;
            _texturePackGroupLabel.text = LangResources.Options.TexturePack;
            _helpOrHorizontalMovement.Name = LangResources.Options.HorizontalMovement;
            _splitControls.Name = LangResources.Options.SplitControls;
            _hideMovePad.Name = LangResources.Options.HideMovePad;
            _showAlert.Name = LangResources.ChunkRent.ShowAlert;
            _enableAutoHighlightMyChunks.Name = LangResources.Options.EnableAutoHighlightChunks;
            _highlightRentedChunks.Name = LangResources.Options.AutoHideMyChunks;
            _disableNight.Name = LangResources.Options.DisableNight;
            _username.Name = LangResources.Options.Username;
            _skin.Name = LangResources.Common.Skin;
            _enableNotifications.Name = LangResources.Options.EnableNotifications;
            _invertYAxis.Name = LangResources.Options.InvertYAxis;
            _enableSound.Name = LangResources.Options.EnableSound;
            _viewDistance.Name = LangResources.Options.ChunkLoadRadius;
            _autoJump.Name = LangResources.Options.AutoJump;
            _enableClouds.Name = LangResources.Options.EnableClouds;
            _darkAreaBrightness.Name = LangResources.Options.DarkAreaBrightness;
            _defaultTexture.Name = LangResources.Options.ClassicTexture;
            _pack1Texture.Name = LangResources.Options.MedievalTexture;
            _enableTutorial.Name = LangResources.Options.TutorialEnabled;
            _highlightRentedChunks.Initialize(Constants.AutoHideRentedChunksOptionValues);
        }

        /// <summary>
        /// After base.Show, values are refreshed from the options and Profile is selected, so the
        /// screen opens on Profile every time.
        /// </summary>
        public override void Show()
        {
            base.Show();
            Initialize();
            OptionsGroupButtonOnClicked(OptionsGroupType.Profile);
        }

        /// <summary>
        /// Lets callers open a specific group, for example after Show has already selected Profile.
        /// </summary>
        public void SelectGroup(OptionsGroupType groupType)
        {
            OptionsGroupButtonOnClicked(groupType);
        }

        /// <summary>
        /// Hides or shows the tutorial row as a whole rather than changing its value.
        /// </summary>
        public void SetEnableTutorialState(bool state)
        {
            _enableTutorial.Obj.SetActive(state);
        }

        public void Initialize()
        {
            _username.SetValue(_options.Nickname);
            // The skin row receives a pair of the skin's key and its texture with the offset
            // inside it, both looked up by the same skin id.
            var textureInfo = _skinService.GetSkinPackAndOffsetBySkinId(_options.Skin);
            var textureName = _skinService.GetSkinById(_options.Skin).Key;
            _skin.SetValue(new Couple<string, Couple<Texture2D, Vector2>>(textureName, textureInfo));
            _enableNotifications.SetValue(_options.IsNotificationEnabled);
            _invertYAxis.SetValue(_options.InvertYAxis);
            _enableSound.SetValue(_options.IsSoundEnabled);
            _helpOrHorizontalMovement.SetValue(_options.HorizontalMovementMode);
            _splitControls.SetValue(_options.IsSplitControlMode);
            _hideMovePad.SetValue(_options.HideMovePad);
            _highlightRentedChunks.InitByValue(_options.HighlightRentedChunks);
            _showAlert.SetValue(_options.ClosestAvailableChunkAlertShow);
            _enableAutoHighlightMyChunks.SetValue(_options.EnableAutoHighlightMyChunks);
            _autoJump.SetValue(_options.AutoJump);
            _enableClouds.SetValue(_options.EnableClouds);
            _disableNight.SetValue(_options.DisableNight);
            // Maps brightness from the range 0.845–0.88 onto the 0–1 slider: 0.8625 gives (0.8625
            // − 0.845) / 0.035 = 0.5.
            _darkAreaBrightness.SetValue((_options.DarkAreaBrightness - 0.845f)/(0.88f - 0.845f) );
            // A look radius of 4 with a maximum of 6 gives (4 − 2) / (6 − 2) = 0.5, which the
            // slider labels as 0.5 / 0.25 + 2 = 4.
            if (!_viewDistance.Obj.destroyed)
                _viewDistance.SetValue(((float) _options.ChunkletLookRadius - 2)/(float)(_options.MaxChunkletRadius-2));
            _enableTutorial.SetValue(_options.TutorialEnabled);
            // The active pack's row gets false, which hides its selection sprite and shows the
            // CurrentTexturePack text; the other row gets true.
            if (_options.TexturePack.Equals(TexturePack.Default))
            {
                _defaultTexture.SetValue(false);
                _pack1Texture.SetValue(true);
            }
            else
            {
                _defaultTexture.SetValue(true);
                _pack1Texture.SetValue(false);
            }
        }

        public void EnableBackground()
        {
            _background.color = Color.white;
        }

        public void DisableBackground()
        {
            // Alpha 0 keeps the background in place but invisible.
            _background.color = new Color(1, 1, 1, 0);
        }

        /// <summary>
        /// In game the background is opaque and the username row is disabled; outside the game the
        /// background is transparent and the username row is enabled.
        /// </summary>
        public void InitializeOptionsItem(bool inGame)
        {
            if (inGame)
                EnableBackground();
            else
                DisableBackground();

            _username.Enabled = !inGame;
        }

        /// <summary>
        /// The handler is copied to a local before the null check, so a subscriber leaving between
        /// check and call cannot cause a null call.
        /// </summary>
        protected virtual void OnClickableOptionsItemClicked(ClickableOptionsItemType clickableOptionsItemType)
        {
            Action<ClickableOptionsItemType> handler = ClickableOptionsItemClicked;
            if (handler != null) handler(clickableOptionsItemType);
        }

        protected virtual void OnSliderOptionsItemChanged(SliderOptionsItemType item, float value)
        {
            Action<SliderOptionsItemType, float> handler = SliderOptionsItemChanged;
            if (handler != null) handler(item, value);
        }

        protected void OnNamedValuesSliderOptionsItemChanged(int value)
        {
            Action<int> handler = NamedValuesSliderOptionsItemChanged;
            if (handler != null) handler(value);
        }

        /// <summary>
        /// Walks all five groups, activating only the chosen panel and marking only its button
        /// selected; a group type missing from the map leaves every panel hidden.
        /// </summary>
        private void OptionsGroupButtonOnClicked(OptionsGroupType groupType)
        {
            foreach (var group in _optionsGroups)
            {
                var state = group.Key == groupType;
                group.Value.First.SetActive(state);
                group.Value.Second.SetSelectedState(state);
            }
            // Opening Profile also turns on the skin row's animation.
            if (groupType == OptionsGroupType.Profile)
                _skin.EnableAnimation();
        }

        private void BackButtonOnClick()
        {
            // The Back button behaves the same as pressing Escape.
            OnEscapePressed();
        }

        /// <summary>
        /// Username and Skin clicks raise the event without calling Initialize, unlike the toggle
        /// rows.
        /// </summary>
        private void UsernameOnClick()
        {
            OnClickableOptionsItemClicked(ClickableOptionsItemType.UserName);
        }

        private void SkinOnClick()
        {
            OnClickableOptionsItemClicked(ClickableOptionsItemType.Skin);
        }

        private void InvertYAxisOnClick()
        {
            OnClickableOptionsItemClicked(ClickableOptionsItemType.InvertYAxis);
            Initialize();
        }

        private void EnableSoundOnClick()
        {
            OnClickableOptionsItemClicked(ClickableOptionsItemType.EnableSound);
            Initialize();
        }

        private void EnableCloudsOnClicked()
        {
            OnClickableOptionsItemClicked(ClickableOptionsItemType.EnableClouds);
            Initialize();
        }

        private void AutoJumpOnClicked()
        {
            OnClickableOptionsItemClicked(ClickableOptionsItemType.EnableAutoJump);
            Initialize();
        }

        private void HideMovePadOnClicked()
        {
            OnClickableOptionsItemClicked(ClickableOptionsItemType.HideMovePad);
            Initialize();
        }

        private void HorizontalMovementOnClicked()
        {
            OnClickableOptionsItemClicked(ClickableOptionsItemType.HorizontalMovementMode);
            Initialize();
        }

        private void SplitControlsOnClick()
        {
            OnClickableOptionsItemClicked(ClickableOptionsItemType.SplitControls);
            Initialize();
        }

        /// <summary>
        /// Slider handlers forward the 0–1 position tagged with the slider type and do not refresh
        /// the view.
        /// </summary>
        private void ViewDistanceOnChanged(float value)
        {
            OnSliderOptionsItemChanged(SliderOptionsItemType.ViewDistance, value);
        }

        private void DarkAreaBrightnessOnChanged(float value)
        {
            OnSliderOptionsItemChanged(SliderOptionsItemType.DarkAreaBrightness, value);
        }

        /// <summary>
        /// Forwards the int reported by the rented-chunk slider unchanged.
        /// </summary>
        private void HighlightRentedChunksOnChanged(int value)
        {
            OnNamedValuesSliderOptionsItemChanged(value);
        }
    }
}
