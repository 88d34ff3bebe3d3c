/*
 * Shows the game mode choice screen. The Creative and Survival buttons become ButtonClicked events
 * carrying their type. The back button and the Escape key both raise EscapePressed through the
 * base class. All labels are refilled from LangResources whenever localization updates.
 */
using System;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools.NGUIExtensions;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;

namespace Planet.View.GameModeView
{
    public class GameModeView : InteractableView, IGameModeView
    {
        public event Action<GameModeButtonType> ButtonClicked;
        #region Fields
        [Specify("Survival")] private UIButtonAdv _survivalButton;
        [Specify("Creative")] private UIButtonAdv _creativeButton;
        [Specify("Title/Label")] private UILabel _title;
        [Specify("Creative/Label")] private UILabel _creativeLabel;
        [Specify("Survival/Label")] private UILabel _survivalLabel;
        [Specify("BackButton")] private UIButtonAdv _backButton;
        [Specify("BackButton/Label")] private UILabel _backLabel;

        [Specify("Creative/Description/Label")]
        private UILabel _creativeDescription;

        [Specify("Survival/Description/Label")]
        private UILabel _survivalDescription;

        /// <summary>
        /// These widgets share their paths with buttons above, except Title/Background. They are
        /// held as UIWidget only so they can be anchored.
        /// </summary>
        [Specify("BackButton")] private UIWidget _backWidget;
        [Specify("Title/Background")] private UIWidget _titleWidget;
        [Specify("Survival")] private UIWidget _survivalWidget;
        [Specify("Creative")] private UIWidget _creativeWidget;
        #endregion

        public GameModeView(
            [Resource(
                "Prefabs/View/MainMenu/GameMode",
                ScenePath = "UI Root/MainMenu")] TestableGameObject obj,
            IUIRootInheritor rootInheritor)
            : base(obj)
        {
            _creativeButton.Clicked +=
                () =>
                OnButtonClicked(GameModeButtonType.Creative);
            _survivalButton.Clicked +=
                () =>
                OnButtonClicked(GameModeButtonType.Survival);
            // Routed to the inherited handler, so a click on Back acts exactly like pressing
            // Escape.
            _backButton.Clicked += OnEscapePressed;

            _backWidget.SetAnchor(rootInheritor.Transform);
            _titleWidget.SetAnchor(rootInheritor.Transform);

            // The two panels get a mirrored first pair of values (10, -66 against 66, -10) and the
            // same last pair, so their anchoring differs only in that pair.
            _survivalWidget.SetUnifiedAnchor(rootInheritor.Transform, 10, -66, -75, -64);
            _creativeWidget.SetUnifiedAnchor(rootInheritor.Transform, 66, -10, -75, -64);
        }

        protected override void UpdateLocalization()
        {
            _backLabel.text = LangResources.Windows.Back;
            _creativeLabel.text = LangResources.Common.CreativeMode;
            _survivalLabel.text = LangResources.Common.SurvivalMode;
            _title.text = LangResources.Common.GameMode;
            _creativeDescription.text = LangResources.Messages.CreativeModeDescription;
            _survivalDescription.text = LangResources.Messages.SurvivalModeDescription;
        }

        private void OnButtonClicked(GameModeButtonType buttonType)
        {
            // Copying the event to a local first means the null check and the call use the same
            // delegate list, even if a handler unsubscribes in between.
            Action<GameModeButtonType> handler = ButtonClicked;
            if (handler != null) handler(buttonType);
        }
    }
}
