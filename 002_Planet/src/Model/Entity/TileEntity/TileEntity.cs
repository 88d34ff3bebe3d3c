/*
 * Base for chest, furnace and workbench block entities built from a protocol pBlockEntity.
 * Initialize checks that the message's type maps to the subclass's Type, then records the chunk
 * and block position. Subclasses call it before touching their slots and use
 * OnNotifyUpdateTileEntity to tell listeners which slot changed.
 */
namespace Planet.Model.Entity.TileEntity
{
    using protocol;
    using System;
    using global::Planet.Enums;
    using global::Planet.Model.Network.Protobuf.Elements;
    using global::Planet.Tools.Map;

    public abstract class TileEntity : ITileEntity
    {
        public event Action<int> NotifyUpdateTileEntity;

        public abstract TileEntityType Type { get; }

        protected TileEntity()
        {
        }

        public Vector2i ChunkPosition { get; private set; }

        public Vector3i BlockPosition { get; private set; }

        public virtual void Initialize(pBlockEntity blockEntity)
        {
            // A mismatch, such as a chest message given to a furnace, throws before any position
            // is set; an unmapped protocol type throws ArgumentOutOfRangeException in
            // GetTileEntityType instead.
            if (GetTileEntityType(blockEntity.type) != Type)
            {
                throw new Exception("Incorrect type of block entity for parsing by Furnace");
            }
            ChunkPosition = new Vector2i(blockEntity.chunk_position.x, blockEntity.chunk_position.z);
            BlockPosition = TDLBlockParser.ExtractPosition(blockEntity.block_index);
        }

        private TileEntityType GetTileEntityType(pBlockEntityType type)
        {
            switch (type)
            {
                case pBlockEntityType.CHEST:
                    return TileEntityType.Chest;
                case pBlockEntityType.FURNACE:
                    return TileEntityType.Furnace;
                case pBlockEntityType.WORKBENCH:
                    return TileEntityType.Workbench;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        public abstract void UpdateSlot(int slot, pItemStack itemStack);

        protected void OnNotifyUpdateTileEntity(int slot)
        {
            if (NotifyUpdateTileEntity != null)
                NotifyUpdateTileEntity(slot);
        }
    }
}
