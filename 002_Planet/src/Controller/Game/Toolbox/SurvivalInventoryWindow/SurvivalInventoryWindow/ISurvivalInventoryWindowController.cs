/*
 * Survival inventory window contract: extends the inventory window with a ButtonClicked event
 * typed by SurvivalInventoryWindowButtonType and an EnableArmorButton switch.
 */
namespace Planet.Controller.Game.Toolbox.SurvivalInventoryWindow.SurvivalInventoryWindow
{
    using System;

    using Planet.Controller.Game.Toolbox.CraftWindow;
    using Planet.Controller.Game.Toolbox.InventoryWindow;
    using Planet.Enums.View;
    using Planet.View.Shared.ToolButton;
    using Uniject.Interface;

    public interface ISurvivalInventoryWindowController : IReleasable, IToolboxWindowController, IInventoryWindowController, IInteractableViewController, IViewController
    {
        event Action<SurvivalInventoryWindowButtonType> ButtonClicked;

        /// <summary>
        /// Has the same signature as ITutorialToolboxController.EnableArmorButton.
        /// </summary>
        void EnableArmorButton(bool value);
    }
}
