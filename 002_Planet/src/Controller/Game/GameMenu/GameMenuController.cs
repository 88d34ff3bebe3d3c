/*
 * Controls an offsettable game menu. A button click in the view closes the menu, then raises
 * Closed with that button type, and Escape raises Closed with Back after the base escape handling.
 * Release hands back the view and drops the reference to it.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums.View;
using Planet.View;
using Planet.View.GameMenu;
using Uniject.Interface;

namespace Planet.Controller.Game.GameMenu
{
    public class GameMenuController : OffsettableViewController, IReleasable, IGameMenuController
    {
        private IGameMenuView _gameMenuView;

        public GameMenuController(IGameMenuView gameMenuView, IViewStack viewStack, IAdsToolsController adsToolsController) : base(gameMenuView, viewStack, adsToolsController)
        {
            _gameMenuView = gameMenuView;
            _gameMenuView.ButtonClicked += GameMenuViewOnButtonClicked;
        }

        public event Action<GameMenuButtonType> Closed;

        protected override void OnEscapePressed()
        {
            base.OnEscapePressed();
            OnClosed(GameMenuButtonType.Back);
        }

        public override IView View
        {
            get { return _gameMenuView; }
        }

        public void Initialize(bool showChunkListButton = false)
        {
            _gameMenuView.Initialize(showChunkListButton);
        }

        private void GameMenuViewOnButtonClicked(GameMenuButtonType buttonType)
        {
            // Close runs before Closed fires, so subscribers already see the menu closed.
            Close(); 
            OnClosed(buttonType);
        }

        protected virtual void OnClosed(GameMenuButtonType buttonType)
        {
            // Copying to a local keeps a subscriber that detaches after the null check from
            // causing a null call.
            var handler = Closed;
            if (handler != null) handler(buttonType);
        }

        public IList<IReleasable> Release()
        {
            var disposed = new List<IReleasable>()
            {
                (IReleasable) _gameMenuView,
            };
            // From here on, View returns null and Initialize must not be called.
            _gameMenuView = null;
            return disposed;
        }
    }
}
