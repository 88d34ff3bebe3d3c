/*
 * A block-bound entity located by chunk and block position and tagged with a type; Initialize
 * takes a protocol pBlockEntity, and UpdateSlot takes one slot with a protocol stack.
 */
using System;
using Planet.Enums;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Entity.TileEntity {
    public interface ITileEntity {
        event Action<int> NotifyUpdateTileEntity;
        Vector2i ChunkPosition { get; }
        Vector3i BlockPosition { get; }
        TileEntityType Type { get; }
        void Initialize(pBlockEntity blockEntity);
        void UpdateSlot(int slot, pItemStack itemStack);
    }
}
