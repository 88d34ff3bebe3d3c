/*
 * Three-button dialog contract that adds one spawn-zone dialog to IDialogWindowController and
 * reuses its Closed events.
 */
namespace Planet.Controller.Shared.Windows.ThreeButtonsDialogWindow
{
    using Planet.Controller.Shared.Windows.DialogWindow;

    public interface IThreeButtonsDialogWindowController : IInteractableViewController, IModalBaseViewController, IViewController, IDialogWindowController
    {
        void ShowChangeInSpawnZoneWithRentableChunksAvailableDialog();
    }
}
