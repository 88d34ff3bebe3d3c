/*
 * Map controller contract that covers the map lifecycle. It is initialized with the player
 * controller, position and look radius, then handles JoinMap and LeaveMap, chunk subscription and
 * sync from protocol chunk positions, chunklet building and rebuilding, and rented-chunk
 * highlighting. Progress and completion arrive through events such as ProgressBarValueChanged,
 * InitialBuildChunksCompleted and AllRequestedChunksLoaded. It also implements IRentableChecker.
 */
namespace Planet.Controller.Map
{
    using System;
    using System.Collections.Generic;

    using Planet.Controller.Entity;
    using Planet.Model.Map;
    using Planet.Tools.Map;

    using protocol;

    using Uniject.Interface;

    public interface IMapController : IReleasable, IRentableChecker
    {
        event Action<TeleportChunkLoadState> AllRequestedChunksLoaded;
        event Action InitialBuildChunksCompleted;
        event Action<int> ProgressBarValueChanged;
        /// <summary>
        /// ChunkletBuiltFinished and ChunkletNearPlayerStateChanged have the same signatures as
        /// their IChunkletsController counterparts.
        /// </summary>
        event Action<Vector3i> ChunkletBuiltFinished;
        event Action<Vector2i> DisposedChunk;
        event Action<bool> RentedChunksInLookRadiusChanged;
        event Action<bool> HighlightPlayerRentedChunksChanged;
        event Action<Vector3i, bool> ChunkletNearPlayerStateChanged;
        event Action MaxChunksCountExceeded;

        /// <summary>
        /// position is nullable, and restoreLastPosition defaults to true.
        /// </summary>
        void JoinMap(int chunkletLookRadius, Vector2i? position, bool restoreLastPosition = true);

        void LeaveMap();

        /// <summary>
        /// pChunkPositions is optional and null by default.
        /// </summary>
        void Initialize(IPlayerController playerController, pMapPosition playerPosition, int maxLookRadius, List<pChunkPosition> pChunkPositions = null);

        void RebuildMapLight();

        void CheckWhetherAllRequestedChunksLoaded();

        void SubscribeChunksAfterTeleport();

        /// <summary>
        /// Takes an Action callback along with the chunk position.
        /// </summary>
        void SubscribeChunk(Vector2i chunkPosition, Action delayedSubscription);

        void RebuildChunklets();

        /// <summary>
        /// forceRequestChunks defaults to false.
        /// </summary>
        void SyncChunkPositions(List<pChunkPosition> pChunkPositions, bool forceRequestChunks = false);

        void InitialBuildChunklets();

        void EnableChunkletsRenderer(bool enable);

        void SetLookRadius(int chunkletLookRadius);

        void Rebuild();

        void Destroy();

        bool IsAllChunksBuilt();

        void DumpMapStateToReport();

        int TimeAutoHideMyChunks { get; set; }

        bool EnableAutoHighlightMyChunks { get; set; }
        /// <summary>
        /// Unlike IChunkletsController.HighlightPlayersRentedChunks, this takes a manualMode flag
        /// instead of a player id; manualMode defaults to false.
        /// </summary>
        void HighlightPlayersRentedChunks(bool enable, bool manualMode = false);
        void CheckWhetherNearbyChunksAreMine();
        void RehighlightPlayersRentedChunks();
    }
}
