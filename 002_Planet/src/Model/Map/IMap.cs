/*
 * A world map of chunks held in a Grid<IChunk> between MinChunk and MaxChunk. Init takes min and
 * max chunk positions and a maximum look radius, and Resize takes new Bounds2i. Block, material,
 * light, opacity, glow, liquid and collision queries use world coordinates, and chunk and chunklet
 * lookups use 2D and 3D positions.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Material;
using Planet.Tools;
using Planet.Tools.Map;

namespace Planet.Model.Map {
    public interface IMap {
        Grid<IChunk> Chunks { get; }

        /// <summary>
        /// Two GetBlock overloads: one by world x, y and z, one by an int block id.
        /// </summary>
        Block.Block GetBlock(int x, int y, int z);
        Block.Block GetBlock(int id);
        BlockData GetBlockData(int x, int y, int z);
        BlockData GetBlockData(Vector3i pos);
        /// <summary>
        /// Takes an entity AABB and returns a list of AABBs, with IsAnyLiquid taking the same AABB
        /// input.
        /// </summary>
        List<AABB> GetCollidingBoundingBoxes(AABB entityAABB);
        BlockMaterial GetBlockMaterial(int x, int y, int z);
        bool IsAnyLiquid(AABB entityAABB);
        /// <summary>
        /// Light is read and written per channel, Sky 0 or Block 1, as an int value.
        /// </summary>
        int GetSavedLight(LightType lightType, int x, int y, int z);
        void SetLightValue(LightType lightType, int x, int y, int z, int lightValue);
        int GetBlockLightOpacity(int x, int y, int z);
        int GetBlockGlowValue(int x, int y, int z);
        void SetBlockLite(BlockData block, Vector3i pos);
        IChunk GetChunk(Vector2i position);
        IChunklet GetChunkletData(Vector3i pos);
        /// <summary>
        /// Position checks exist separately for 2D chunk and 3D chunklet positions, beside
        /// IsChunkPresent.
        /// </summary>
        bool IsCorrectChunkPosition(Vector2i position);
        bool IsCorrectChunkletPosition(Vector3i position);
        bool IsChunkPresent(Vector2i position);
        void SetChunk(IChunk chunk);
        /// <summary>
        /// Sets spawn, rentable, renter id and rent time left on a given chunk in one call.
        /// </summary>
        void UpdateChunkMetadata(IChunk chunk, bool isSpawnChunk, bool isRentable, long renterId, long rentTimeLeft);
        void Resize(Bounds2i newBounds);
        void Init(Vector2i minChunkPos, Vector2i maxChunkPos, int maxLookRadius);
        bool IsVisibleChunklet(IChunklet chunklet);
        /// <summary>
        /// Takes min and max chunk positions and returns a list of chunk positions.
        /// </summary>
        List<Vector2i> GetOldChunks(Vector2i min, Vector2i max);

        IChunk GetChunkInstance(Vector2i chunkPos);

        Vector2i MaxChunk { get; }
        Vector2i MinChunk { get; }
    }
}
