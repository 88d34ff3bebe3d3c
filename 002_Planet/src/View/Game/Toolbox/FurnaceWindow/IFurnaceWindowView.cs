/*
 * Defines the furnace window contract. The caller binds a tile entity, fills the fuel and source
 * slots through Refresh, and can show a result item with a description and a preview flag.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Uniject;

namespace Planet.View.Game.Toolbox.FurnaceWindow
{
    public interface IFurnaceWindowView : ITestableComponent, IPaletteToolboxWindowViewBase
    {
        event Action FurnaceUpdated;
        /// <summary>
        /// Reports an item stack together with the furnace button type it belongs to.
        /// </summary>
        event Action<ItemStack, FurnaceButtonType> NotifySlotUpdated;
        /// <summary>
        /// Passes the clicked furnace tile entity together with three int values and a bool.
        /// </summary>
        event Action<IFurnaceTileEntity, int, int, bool, int> TileEntitySlotClicked;

        void Initialize(int maxInventorySize);
        void Refresh(List<InventorySlot> fuelContents, List<InventorySlot> sourceContents);
        void SetTileEntity(ITileEntity tileEntity);
        void SetPreviewResult(ItemStack result, string description, bool preview);
    }
}
