/*
 * Inventory window contract: it reports tool-button clicks and long presses as IToolButton events
 * and selects a slot by index.
 */
namespace Planet.Controller.Game.Toolbox.InventoryWindow
{
    using System;
    using Planet.Controller.Game.Toolbox.CraftWindow;
    using Planet.View.Shared.ToolButton;
    using Uniject.Interface;

    public interface IInventoryWindowController : IReleasable, IToolboxWindowController, IInteractableViewController, IViewController
    {
        event Action<IToolButton> ToolButtonClicked;

        event Action<IToolButton> ToolButtonLongPressed;

        void SelectSlot(int slot);
    }
}
