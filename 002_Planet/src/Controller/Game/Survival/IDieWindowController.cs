/*
 * Death dialog contract that combines the interactable, modal and dialog window roles and adds a
 * parameterless Show.
 */
using Planet.Controller.Shared.Windows.DialogWindow;

namespace Planet.Controller.Game.Survival
{
	public interface IDieWindowController : IInteractableViewController, IModalBaseViewController, IViewController, IDialogWindowController
	{
		void Show();
	}
}
