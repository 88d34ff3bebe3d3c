using Planet.Controller.Shared.AdsTools;
using Planet.Enums;
using Planet.Mediator.Messages;
using Planet.Utils;
using Planet.View;
using Planet.View.GameMenu;
using Planet.View.ModalWindow.GameMenu;

namespace Planet.Controller.Game.GameMenu
{
	/// <summary>
	/// Game menu for creative mode; it adds no behaviour to GameMenuController.
	/// </summary>
	public class CreativeGameMenuController : GameMenuController
	{
		public CreativeGameMenuController(IGameMenuView gameMenuView, IViewStack viewStack,
			IAdsToolsController adsToolsController) : base(gameMenuView, viewStack, adsToolsController)
		{
		}
	}
}
