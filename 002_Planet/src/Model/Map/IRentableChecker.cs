/*
 * Answers rent status, renter id, spawn and visibility questions for a chunk position, and exposes
 * a MapUpdated event and an UpdatedChunkMetadata event that carries a chunk position.
 */
using Planet.Enums.View;
using Planet.Tools.Map;

namespace Planet.Model.Map {
    public interface IRentableChecker {
        event System.Action MapUpdated;
        event System.Action<Vector2i> UpdatedChunkMetadata;
        ChunkRentStatus GetChunkRentabilityType(Vector2i chunkPosition);
        long GetChunkRenterId(Vector2i chunkPosition);
        bool IsSpawnChunk(Vector2i chunkPosition);
        bool IsVisibleChunk(Vector2i position);
        void CheckWhetherRentedChunksIntoLookRadius();
    }
}
