/*
 * Furnace window contract with the same shape as the chest window: Show ties it to a tile entity,
 * UpdateView redraws it, and TileEntitySlotClicked reports slot clicks.
 */
namespace Planet.Controller.Game.Toolbox.FurnaceWindow
{
    using System;
    using Planet.Controller.Game.Toolbox.CraftWindow;
    using Planet.Model.Entity.TileEntity;
    using Planet.Model.Map.Item;
    using Uniject.Interface;

    public interface IFurnaceWindowController : IReleasable, IToolboxWindowController, IInteractableViewController, IViewController
    {
        /// <summary>
        /// Has the same five-part payload as IChestWindowController.TileEntitySlotClicked, so one
        /// handler signature fits both.
        /// </summary>
        event Action<ITileEntity, ItemStack, int, bool, int> TileEntitySlotClicked;

        void Show(ITileEntity tileEntity);

        void UpdateView();
    }
}
