/*
 * Checkbox dialog contract with three specific Show methods; Closed hides the dialog window's
 * event and adds a bool.
 */
namespace Planet.Controller.Shared.Windows.DialogCheckboxWindow
{
    using System;
    using Planet.Controller.Shared.Windows.DialogWindow;
    using Planet.Enums.View;

    public interface IDialogCheckboxWindowController : IInteractableViewController, IModalBaseViewController, IViewController, IDialogWindowController
    {
        event Action<WindowButtonType, bool> Closed;

        void ShowSpawnZoneRestrictionDialog();

        void ShowModifyRentedChunkRestrictionDialog();

        /// <summary>
        /// The only one of the three that takes an argument, a string.
        /// </summary>
        void ShowChangesRollbackDialog(string ttlValue);
    }
}
