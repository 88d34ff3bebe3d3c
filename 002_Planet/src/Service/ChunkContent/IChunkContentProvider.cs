/*
 * Creates chunks by position and resizes the map to a maximum chunk count, raising events for a
 * chunk set and for chunk metadata updates.
 */
using System;

using Planet.Model.Map;
using Planet.Tools.Map;
using protocol;

namespace Planet.Service.ChunkContent
{
    public interface IChunkContentProvider
    {
        event Action<IChunk> ChunkSet;

        event Action<Vector2i, pChunkDataEvent> ChunkMetadataUpdated;

        void ResizeMap(uint maxChunkCount);

        IChunk Create(Vector2i chunkPosition);
    }
}
