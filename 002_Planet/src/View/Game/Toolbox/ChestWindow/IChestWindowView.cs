/*
 * Toolbox window for a chest tile entity. It is set up with an inventory size, bound with
 * SetTileEntity and refreshed from inventory slots, and it raises slot-click and update events.
 */
using System;
using System.Collections.Generic;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Inventory;

namespace Planet.View.Game.Toolbox.ChestWindow
{
    public interface IChestWindowView : IPaletteToolboxWindowViewBase
    {
        event Action<IChestTileEntity, int, int, bool, int> TileEntitySlotClicked;
        event Action ChestUpdated;

        void Initialize( int maxInventorySize );
        void Refresh( List<InventorySlot> inventorySlots);
        void SetTileEntity(ITileEntity tileEntity);
    }
}
