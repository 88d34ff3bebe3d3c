/*
 * Chest window contract: Show binds the window to one tile entity, UpdateView redraws it, and
 * TileEntitySlotClicked reports clicks on its slots.
 */
namespace Planet.Controller.Game.Toolbox.ChestWindow
{
    using System;
    using Planet.Controller.Game.Toolbox.CraftWindow;
    using Planet.Model.Entity.TileEntity;
    using Planet.Model.Map.Item;
    using Uniject.Interface;

    public interface IChestWindowController : IReleasable, IToolboxWindowController, IInteractableViewController, IViewController
    {
        /// <summary>
        /// The payload order is tile entity, item stack, int, bool, int, the same as the furnace
        /// window's event.
        /// </summary>
        event Action<ITileEntity, ItemStack, int, bool, int> TileEntitySlotClicked;

        void Show(ITileEntity tileEntity);

        void UpdateView();
    }
}
