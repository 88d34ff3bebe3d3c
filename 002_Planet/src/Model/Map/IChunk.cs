/*
 * A map column split into chunklets. Initialize takes its 2D position, an IChunkContent and a
 * chunklets controller. Block data is read and written by 3D coordinates. Rent, spawn, grayscale,
 * stub and readiness state sit beside a Disposed event.
 */
using System;
using Planet.Model.Map.Block;
using Planet.Controller.Map;
using Planet.Tools.Map;
using Planet.Enums.View;

namespace Planet.Model.Map {
    public interface IChunk {
        event Action<IChunk> Disposed;
        /// <summary>
        /// A jagged 2D array of the same type as IChunkContent.Biomes, as HeightMap matches
        /// IChunkContent.HeightMap.
        /// </summary>
        byte[][] Biomes { get; }
        IChunklet[] Chunklets { get; }
        short[][] HeightMap { get; }
        bool IsDisposed { get; }
        bool IsGrayscale { get; set; }
        bool IsReady { get; set; }
        bool IsRentable { get; set; }
        bool IsSpawnChunk { get; set; }
        bool IsStub { get; }
        Vector2i Position { get; }
        long RenterId { get; set; }
        /// <summary>
        /// Called RentLeftTime here but RentTimeLeft on IChunkContent; both are long.
        /// </summary>
        long RentLeftTime { get; set; }
        long TTL { get; }
        void Dispose();
        BlockData GetBlockData(Vector3i pos);
        BlockData GetBlockData(int x, int y, int z);
        void Initialize(Vector2i pos, IChunkContent content, IChunkletsController chunkletsController);
        void ResetHasBlockOnHeightMapFlagOnChunklets();
        void SetBlockData(BlockData blockData, Vector3i pos);
        void SetBlockData(BlockData blockData, int x, int y, int z);
        /// <summary>
        /// A separate write path from SetBlockData; IMap.SetBlockLite takes a Vector3i instead of
        /// x, y and z.
        /// </summary>
        void SetBlockLite(BlockData blockData, int x, int y, int z);
        ChunkRentStatus RentStatus { get; set; }
        /// <summary>
        /// Returns a short per x and z column, matching the short[][] HeightMap element type.
        /// </summary>
        short HighestNonEmptyBlockPositionY(int x, int z);
    }
}
