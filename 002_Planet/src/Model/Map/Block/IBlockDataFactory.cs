/*
 * Three BlockData builders: from a raw byte id, from a Block with data defaulting to 0, or from a
 * Block with data and a single light byte.
 */
namespace Planet.Model.Map.Block {
    public interface IBlockDataFactory {
        /// <summary>
        /// With the optional arguments omitted, CreateBlockData(5) is the same call as
        /// CreateBlockData(5, 0, 1, 1).
        /// </summary>
        BlockData CreateBlockData(byte blockId, byte data = 0, byte skyLight = 1, byte blockLight = 1);
        BlockData CreateBlockData(Block block, byte data = 0);
        BlockData CreateBlockData(Block block, byte data, byte light);
    }
}
