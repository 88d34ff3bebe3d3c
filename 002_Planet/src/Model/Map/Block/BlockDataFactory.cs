/*
 * Builds the BlockData values stored in chunks by packing flag bits into the Data byte. When the
 * id is not 0, each CreateBlockData overload looks the block up in the block set and ORs flags
 * into the caller's metadata: 0x80 when the block is not transparent, 0x20 for a transparent
 * texture, and 0x40 to mark it visible. BlockData reads these back through IsTransparent,
 * IsTransparentTexture and IsBlockVisible. Id 0, including a null Block, gets no flags.
 */
namespace Planet.Model.Map.Block
{
    /// <summary>
    /// Creates and spawns blocks for Map instance.
    /// </summary>
    public class BlockDataFactory : IBlockDataFactory
    {
        /// <summary>
        /// Metadata uses the low five bits (0 to 31), so these flags sit above it. For example,
        /// data 3 on an opaque block becomes 0xC3, and its Metadata still reads 3.
        /// </summary>
        public const byte SolidBlockMask = 0x80;
        public const byte VisibleBlockMask = 0x40;
        public const byte TransparentTextureMask = 0x20;

        private readonly IBlockSet _blockSet;

        public BlockDataFactory(IBlockSet blockSet)
        {
            _blockSet = blockSet;
        }

        #region Blocks

        /// <summary>
        /// With Data 0 the stub carries no flags, so it reads as transparent and not visible.
        /// </summary>
        public static readonly BlockData StubBlockData = new BlockData(255, 0, 1, 1);

        #endregion

        /// <summary>
        /// Create a block that will be spawned.
        /// </summary>
        public BlockData CreateBlockData(byte blockId, byte data = 0, byte skyLight = 1, byte blockLight = 1)
        {
            if (blockId != 0)
            {
                Block block = _blockSet[blockId];
                // An id with no registered block also gets no flags.
                if (block != null)
                {
                    if (!block.IsTransparent)
                    {
                        data |= SolidBlockMask;
                    }
                    if (block.IsTransparentTexture)
                    {
                        data |= TransparentTextureMask;
                    }
                    data |= VisibleBlockMask;
                }
            }
            return new BlockData(blockId, data, skyLight, blockLight);
        }

        public BlockData CreateBlockData(Block block, byte data = 0)
        {
            byte blockId = block != null ? block.Id : (byte)0;
            if (blockId != 0)
            {
                if (!_blockSet[blockId].IsTransparent)
                {
                    data |= SolidBlockMask;
                }
                if (_blockSet[blockId].IsTransparentTexture)
                {
                    data |= TransparentTextureMask;
                }
                data |= VisibleBlockMask;
            }
            return new BlockData(block, data);
        }

        public BlockData CreateBlockData(Block block, byte data, byte light)
        {
            byte blockId = block != null ? block.Id : (byte)0;
            if (blockId != 0)
            {
                if (!_blockSet[blockId].IsTransparent)
                {
                    data |= SolidBlockMask;
                }
                if (_blockSet[blockId].IsTransparentTexture)
                {
                    data |= TransparentTextureMask;
                }
                data |= VisibleBlockMask;
            }
            return new BlockData(block, data, light);
        }
    }
}
