/*
 * Adds no behaviour of its own and only passes its view, view stack and ads tools controller to
 * the base constructor.
 */
using Planet.Controller.Shared.AdsTools;
using Planet.View;
using Planet.View.GameMenu;

namespace Planet.Controller.Game.GameMenu
{
    public class SurvivalGameMenuController: GameMenuController
    {
        public SurvivalGameMenuController(IGameMenuView gameMenuView, IViewStack viewStack, IAdsToolsController adsToolsController) : base(gameMenuView, viewStack, adsToolsController)
        {}
    }
}
