/*
 * Creative-mode game menu controller that adds nothing of its own, passing its view, view stack
 * and ads tools controller to GameMenuController.
 */
using Planet.Controller.Shared.AdsTools;
using Planet.Enums;
using Planet.View;
using Planet.View.GameMenu;

namespace Planet.Controller.Game.GameMenu
{
	public class CreativeGameMenuController : GameMenuController
	{
		public CreativeGameMenuController(IGameMenuView gameMenuView, IViewStack viewStack,
			IAdsToolsController adsToolsController) : base(gameMenuView, viewStack, adsToolsController)
		{
		}
	}
}
