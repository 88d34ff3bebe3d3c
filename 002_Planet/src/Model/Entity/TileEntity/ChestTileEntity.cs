/*
 * Models a chest's 27 slots, filled from a protocol block entity and then updated one slot at a
 * time. Initialize and UpdateSlot both turn a protocol stack into an ItemStack through the
 * factory, store null for UNKNOWN types and raise the slot notification after each write, so
 * listeners see every refreshed slot.
 */
using Planet.Model.Map.Item;

namespace Planet.Model.Entity.TileEntity
{
    using protocol;
    using System;
    using System.Collections.Generic;
    using global::Planet.Enums;
    using global::Planet.Tools.Map;

    public class ChestTileEntity : TileEntity, IChestTileEntity
    {
        public const int ChestSize = 27;

        private readonly IItemStackFactory _itemStackFactory;

        private readonly ItemStack[] _chestContents = new ItemStack[ChestSize];

        public ChestTileEntity(IItemStackFactory itemStackFactory)
        {
            _itemStackFactory = itemStackFactory;
        }

        public override void Initialize(pBlockEntity blockEntity)
        {
            base.Initialize(blockEntity);
            if (blockEntity.inventory != null)
            {
                List<pItemStack> items = blockEntity.inventory.item_stacks;
                // Reads exactly 27 entries, so the inventory list must hold at least that many; a
                // shorter list throws once the index passes its end. Base Initialize runs first,
                // so a wrong block type throws before any slot changes.
                for (int i = 0; i < ChestSize; i++)
                {
                    if (items[i].item_type != pItemType.UNKNOWN)
                    {
                        _chestContents[i] = _itemStackFactory.CreateItemStack(items[i].item_type, (byte)items[i].size, items[i].metadata);
                    }
                    else
                    {
                        _chestContents[i] = null;
                    }
                    OnNotifyUpdateTileEntity(i);
                }
            }
        }

        public override TileEntityType Type { get { return TileEntityType.Chest; } }

        public override void UpdateSlot(int slot, pItemStack itemStack)
        {
            if (itemStack.item_type != pItemType.UNKNOWN)
            {
                _chestContents[slot] = _itemStackFactory.CreateItemStack(itemStack.item_type, (byte) itemStack.size, itemStack.metadata);
            }
            else
            {
                _chestContents[slot] = null;
            }
            OnNotifyUpdateTileEntity(slot);
        }

        public ItemStack this[int index]
        {
            get { return _chestContents[index]; }
        }
    }
}
