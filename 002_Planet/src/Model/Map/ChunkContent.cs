/*
 * Holds the raw data for one chunk: a flat block array sized from Chunk.BLOCKS_COUNT at
 * construction, 16 by 16 height map and biome grids, a TTL and rent fields. Dispose only raises
 * Disposing for subscribers and releases nothing itself.
 */
using System;
using Planet.Model.Map.Block;

namespace Planet.Model.Map
{
    public class ChunkContent : IChunkContent
    {
        public event Action<IChunkContent> Disposing;

        public ChunkContent()
        {
            Blocks = new BlockData[Chunk.BLOCKS_COUNT];
            HeightMap = new short[Chunk.SIZE_X][];
            Biomes = new byte[Chunk.SIZE_X][];
            for (var x = 0; x < Biomes.Length; x++)
            {
                HeightMap[x] = new short[Chunk.SIZE_Z];
                Biomes[x] = new byte[Chunk.SIZE_Z];
            }
            IsRentable = false;
        }

        public BlockData[] Blocks { get; set; }
        public short[][] HeightMap { get; set; }
        public byte[][] Biomes { get; set; }
        public long TTL { get; set; }

        public bool IsRentable { get; set; }
        public long RenterId { get; set; }
        public long RentTimeLeft { get; set; }

        public void Dispose()
        {
            if (Disposing != null)
                Disposing(this);
        }
    }
}
