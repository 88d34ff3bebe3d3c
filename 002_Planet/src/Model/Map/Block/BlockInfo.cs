/*
 * Holds one block's coordinates as shorts, its chunk X and Z, a type byte and a settable data
 * byte.
 */
#region using

#endregion

namespace Planet.Model.Map.Block
{
    public struct BlockInfo
    {
        public short x;
        public short y;
        public short z;
        public short chunkX;
        public short chunkZ;
        public byte blockType;

        public byte BlockData
        {
            get;
            set;
        }
    }
}
