/*
 * Game mode menu controller that passes the clicked button type to its Closed handlers without
 * closing the view.
 */
using System;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums.View;
using Planet.View;
using Planet.View.GameModeView;

namespace Planet.Controller.MainMenu.GameMode
{
    public class GameModeController : InteractableViewController, IGameModeController
    {
        private readonly IGameModeView _gameModeView;

        public GameModeController(IGameModeView gameModeView, IViewStack viewStack,
            Controller.Shared.AdsTools.IAdsToolsController adsToolsController)
            : base(gameModeView, viewStack, adsToolsController)
        {
            _gameModeView = gameModeView;

            _gameModeView.ButtonClicked += GameModeViewOnButtonClicked;
        }

        /// <summary>
        /// This Closed hides the base class's parameterless Closed; the base Close raises that one,
        /// so handlers attached here hear only button clicks.
        /// </summary>
        public event Action<GameModeButtonType> Closed;

        public override IView View
        {
            get { return _gameModeView; }
        }

        private void GameModeViewOnButtonClicked(GameModeButtonType buttonType)
        {
            var handler = Closed;

            if (handler != null)
            {
                handler(buttonType);
            }
        }
    }
}
