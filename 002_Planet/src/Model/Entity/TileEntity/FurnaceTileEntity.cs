/*
 * Models a furnace block entity with three slots (0 source, 1 fuel, 2 result) plus two timed
 * processes, one for the item being smelted and one for the fuel being burnt. Initialize validates
 * the type through the base and copies the protocol inventory slot by slot. It then refreshes each
 * process only when the message includes it, and UpdateSlot later replaces single slots. Each slot
 * write raises the update notification with its index.
 */
using Planet.Model.Map.Item;

namespace Planet.Model.Entity.TileEntity
{
    using protocol;
    using System;
    using System.Collections.Generic;
    using global::Planet.Enums;
    using global::Planet.Tools.Map;

    public class FurnaceTileEntity : TileEntity, IFurnaceTileEntity
    {
        public const int FurnaceSize = 3;

        private readonly IItemStackFactory _itemStackFactory;

        private readonly ItemStack[] _furnaceContents = new ItemStack[FurnaceSize];

        public FurnaceTileEntity(IItemStackFactory itemStackFactory)
        {
            _itemStackFactory = itemStackFactory;
            // Both processes exist from construction, so readers get an inactive zero-time process
            // until a message supplies one.
            ItemBurningProcess = new FurnaceProcess();
            FuelBurningProcess = new FurnaceProcess();
        }

        public ItemStack Source
        {
            get { return _furnaceContents[0]; }
            set { _furnaceContents[0] = value; }
        }

        public ItemStack Fuel
        {
            get { return _furnaceContents[1]; }
            set { _furnaceContents[1] = value; }
        }

        public ItemStack Result
        {
            get { return _furnaceContents[2]; }
            set { _furnaceContents[2] = value; }
        }

        public FurnaceProcess ItemBurningProcess { get; private set; }

        public FurnaceProcess FuelBurningProcess { get; private set; }

        public override TileEntityType Type { get { return TileEntityType.Furnace; } }

        public ItemStack this[int index]
        {
            get { return _furnaceContents[index]; }
        }

        public override void Initialize(pBlockEntity blockEntity)
        {
            base.Initialize(blockEntity);
            if (blockEntity.inventory != null)
            {
                List<pItemStack> items = blockEntity.inventory.item_stacks;
                // Walks from the last entry down, writing slot i for each entry, so the list may
                // hold at most three stacks and a fourth index throws. For a full list,
                // notifications fire in the order result, fuel, source.
                for (int i = items.Count - 1; i >= 0; i--)
                {
                    if (items[i].item_type != pItemType.UNKNOWN)
                    {
                        _furnaceContents[i] = _itemStackFactory.CreateItemStack(items[i].item_type, (byte)items[i].size, items[i].metadata);
                    }
                    else
                    {
                        _furnaceContents[i] = null;
                    }
                    OnNotifyUpdateTileEntity(i);
                }
            }
            // A process absent from the message keeps its previous values rather than being reset.
            if (blockEntity.furnace.item_burning_process != null)
            {
                ItemBurningProcess.Initialize(blockEntity.furnace.item_burning_process.is_active, blockEntity.furnace.item_burning_process.start_time, blockEntity.furnace.item_burning_process.end_time);
            }
            if (blockEntity.furnace.fuel_burning_process != null)
            {
                FuelBurningProcess.Initialize(blockEntity.furnace.fuel_burning_process.is_active, blockEntity.furnace.fuel_burning_process.start_time, blockEntity.furnace.fuel_burning_process.end_time);
            }
        }

        public override void UpdateSlot(int slot, pItemStack itemStack)
        {
            // UNKNOWN clears the slot to null; any other type builds a new stack with the size
            // narrowed to a byte.
            if (itemStack.item_type != pItemType.UNKNOWN)
            {
                _furnaceContents[slot] = _itemStackFactory.CreateItemStack(itemStack.item_type, (byte)itemStack.size, itemStack.metadata);
            }
            else
            {
                _furnaceContents[slot] = null;
            }
            OnNotifyUpdateTileEntity(slot);
        }
    }
}
