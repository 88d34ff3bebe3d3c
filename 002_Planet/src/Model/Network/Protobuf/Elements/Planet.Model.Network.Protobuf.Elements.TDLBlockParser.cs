/*
 * Packs and unpacks two int encodings used by the block actions. The TDL word holds the block type
 * in its low bits, data at bits 16 to 23 and light at bits 24 to 31. The block index holds a
 * chunk-local position: Y in the lowest bits, then Z shifted by Chunk.SIZE_Y_BITS, then X shifted
 * by Chunk.SIZE_YZ_BITS.
 */
using Planet.Tools.Map;
using Planet.Model.Map;

namespace Planet.Model.Network.Protobuf.Elements
{
    internal class TDLBlockParser
    {
        private const int BlockLightOffset = 24;
        private const int BlockDataOffset = 16;


        /// <summary>
        /// Masks the low 16 bits and casts to byte. For example, 131077, which is type 5 with data
        /// 2, gives 5.
        /// </summary>
        public static byte ExtractType(int blockTdl)
        {
            return (byte)(blockTdl & 0xFFFF);
        }

        public static byte ExtractLight(int blockTdl)
        {
            return (byte)((blockTdl >> BlockLightOffset) & 0xFF);
        }

        public static byte ExtractData(int blockTdl)
        {
            // For example, 131077 >> 16 is 2, and the 0xFF mask keeps 2.
            return (byte)((blockTdl >> BlockDataOffset) & 0xFF);
        }

        public static Vector3i ExtractPosition(int blockId)
        {
            int x = blockId / (BlockDataOffset * Chunk.SIZE_Y);
            int y = blockId % (BlockDataOffset * Chunk.SIZE_Y) % Chunk.SIZE_Y;
            int z = blockId % (BlockDataOffset * Chunk.SIZE_Y) / Chunk.SIZE_Y;
            return new Vector3i(x, y, z);
        }

        /// <summary>
        /// Each field is ORed into its own bit range. For example, PackTDL(5, 2, 1) = 5 | 131072 |
        /// 16777216 = 16908293, and ExtractLight of that value returns 1.
        /// </summary>
        public static int PackTDL(byte blockType, byte blockData, byte blockLight = 0)
        {
            return (blockType & 0xFFFF)
                | (blockData << BlockDataOffset)
                | (blockLight << BlockLightOffset);
        }

        /// <summary>
        /// The fields are combined by addition, so each coordinate must fit within its bit width; a
        /// coordinate outside the chunk would carry into the next field.
        /// </summary>
        public static int PackPos(Vector3i localBlockPosition)
        {
            return localBlockPosition.Y
                + (localBlockPosition.Z << Chunk.SIZE_Y_BITS)
                + (localBlockPosition.X << Chunk.SIZE_YZ_BITS);
        }
    }
}
