/*
 * The raw chunk payload: block array, height map, biomes, TTL and rent data, all settable, with a
 * Disposing event and Dispose.
 */
using System;
using Planet.Model.Map.Block;

namespace Planet.Model.Map {
    public interface IChunkContent {
        event Action<IChunkContent> Disposing;
        BlockData[] Blocks { get; set; }
        short[][] HeightMap { get; set; }
        byte[][] Biomes { get; set; }
        long TTL { get; set; }
        bool IsRentable { get; set; }
        long RenterId { get; set; }
        long RentTimeLeft { get; set; }
        void Dispose();
    }
}
