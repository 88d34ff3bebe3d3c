/*
 * Chunklet controller contract: CreateChunklets returns the chunklets for a chunk, BuildChunklet
 * builds one, and ChunkletBuiltFinished reports a Vector3i. Initialize takes the load radius, and
 * ResizeMap takes a maximum chunk count.
 */
namespace Planet.Controller.Map
{
    using System;
    using Planet.Model.Map;

    using Planet.Tools.Map;

    public interface IChunkletsController
    {
        event Action<Vector3i> ChunkletBuiltFinished;

        event Action<Vector3i, bool> ChunkletNearPlayerStateChanged;

        IChunklet[] CreateChunklets(IChunk chunk);

        void BuildChunklet(IChunklet chunklet);

        void Destroy();

        bool IsAllInitialChunksBuilt { get; set; }

        void Reset();

        void EnableChunkletsRenderer(bool enable);

        void Initialize(int loadRadius);

        void ResizeMap(uint maxChunkCount);

        /// <summary>
        /// playerId is 0 when omitted.
        /// </summary>
        void HighlightPlayersRentedChunks(bool enable, long playerId = 0);
    }
}
