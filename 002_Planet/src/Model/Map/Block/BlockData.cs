namespace Planet.Model.Map.Block {
    /// <summary>
    /// Describes a block data that is stored in any chunk. It shold contain and low-level functions
    /// for getting block properties from byte array.
    /// </summary>
    public struct BlockData
    {
        public BlockData(byte id) : this()
        {
            Id = id;
        }

        public BlockData(byte id, byte data = 0, byte skyLight = 1, byte blockLight = 1) : this()
        {
            Id = id;
            Data = data;
            // Block light is stored in the high nibble and sky light in the low nibble. Values
            // above 15 are not masked here and overflow into the other nibble; (1,1) gives 0x11.
            Light = (byte)((blockLight << 4) | skyLight);
        }

        public BlockData(Block block, byte data = 0) : this()
        {
            Id = block != null ? block.Id : (byte)0;
            Data = data;
            // Light is fixed to 1 for both sky light and block light, the same as the other
            // constructor's defaults.
            Light = (1 << 4) | 1;
        }

        public BlockData(Block block, byte data, byte light) : this()
        {
            Id = block != null ? block.Id : (byte)0;
            Data = data;
            Light = light;
        }

        /// <summary>
        /// Get or set block data: Visibility(1bit) IsSolid(1bit) Texdata(1bit)).
        /// </summary>
        public byte Data {
            // The bit layout is 0x80 solid, 0x40 visible, 0x20 transparent texture and 0x1f
            // metadata. Setting Data replaces all of these at once.
            get; set; }

        /// <summary>
        /// Get or set block's light.
        /// </summary>
        public byte Light { get; set; }

        /// <summary>
        /// Returns block type ID.
        /// </summary>
        public byte Id { get; private set; }

        /// <summary>
        /// Block metadata.
        /// </summary>
        public byte Metadata { get { return (byte)(Data & 0x1f); } }

        /// <summary>
        /// Check visibility bit in block data.
        /// </summary>
        public bool IsBlockVisible { get { return (Data & 0x40) != 0; } }

        /// <summary>
        /// Check if a block is transparent.
        /// </summary>
        public bool IsTransparent { get { return (Data & 0x80) == 0; } }

        /// <summary>
        /// Check if a block has a partly transparent texture.
        /// </summary>
        public bool IsTransparentTexture { get { return (Data & 0x20) != 0; } }

        /// <summary>
        /// Check if a block texture has partly transparent space.
        /// </summary>
        public bool IsPartlyTransparent { get { return Id == 44; } }

        /// <summary>
        /// Check if blockdata is a stub for a border.
        /// </summary>
        public bool IsStub { get { return Id == 255; } }

        /// <summary>
        /// Get a block light value.
        /// </summary>
        public byte BlockLight { get { return (byte)(Light >> 4); } set { Light = (byte)((Light & 0x0f) | ((value & 0x0f) << 4)); } }

        /// <summary>
        /// Get a sky light value.
        /// </summary>
        public byte SkyLight { get { return (byte)(Light & 0x0f); } set { Light = (byte)((Light & 0xf0) | (value & 0x0f)); } }

        /// <summary>
        /// Set if a block is empty.
        /// </summary>
        public bool IsEmpty { get { return Id == 0; } }

        /// <summary>
        /// Set if a block is ladder.
        /// </summary>
        public bool IsLadder { get { return Id == 65; } }

        /// <summary>
        /// Set if a block is closed door.
        /// </summary>
        public bool IsDoor { get { return Id == 71 || Id == 64 || Id == 193 || Id == 194 || Id == 195; } }

        /// <summary>
        /// Set if a block can be destroyed.
        /// </summary>
        public bool IsDestroyable { get { return !(IsEmpty || IsFluid || IsStub || Id == 90); } }

        /// <summary>
        /// Get whether or not the block can be getting destroyed.
        /// </summary>
        public bool IsIndestructible { get { return Id == 7; } }

        /// <summary>
        /// Set whether or not the block is a liquid.
        /// </summary>
        public bool IsFluid { get { return Id == 8 || Id == 9 || Id == 10 || Id == 11; } }

        /// <summary>
        /// Set whether or not the block is a cross block (not solid and not transparent).
        /// </summary>
        public bool IsCrossBlock
        {
            get
            {
                return Id == 83 || Id == 50 || Id == 141 || Id == 59 ||
                       Id == 39 || Id == 99 || Id == 100 || Id == 40 ||
                       Id == 142 || Id == 6 || Id == 105 || Id == 104 ||
                       Id == 38 || Id == 37 || Id == 32 || Id == 31;
            }
        }

        /// <summary>
        /// Set whether or not the block is an obstacle.
        /// </summary>
        public bool IsObstacle { get { return !(IsEmpty || IsFluid || IsCrossBlock || IsLadder || Id == 78 || Id == 90); } }
    }
}
