/*
 * Pairs a low and a high data byte. The constructor defaults both to zero and chains to this(),
 * which zeroes the struct so its auto-properties can be set.
 */
#region using

#endregion

namespace Planet.Model.Map.Block
{
    public struct BlockMetaData
    {
        public BlockMetaData(byte dataLo = 0, byte dataHi = 0) : this()
        {
            DataLo = dataLo;
            DataHi = dataHi;
        }

        public byte DataLo
        {
            get;
            set;
        }

        public byte DataHi
        {
            get;
            set;
        }
    }
}
