/*
 * Teleports the player to another player, a chunk, the spawn or a direction. Failure is reported
 * with an ActionError, success with a map position, and AllRequestedChunksLoaded carries a chunk
 * load state. IsTeleporting and FinishTeleport sit beside these, and ForceSubscribe takes a
 * non-null action.
 */
using System;

using JetBrains.Annotations;

using Planet.Tools.Map;

using protocol;

using Uniject.Interface;

namespace Planet.Service.Map
{
    public interface ITeleportService : IReleasable
    {
        event Action<ActionError> TeleportFailed;

        event Action<pMapPosition> TeleportSucceeded;

        event Action<TeleportChunkLoadState> AllRequestedChunksLoaded;

        bool IsTeleporting { get; }

        void TeleportToPlayer(long playerId);

        void TeleportToChunk(Vector2i chunkPos, bool checkMapBounds);

        void TeleportToSpawn();

        void TeleportToDirection(pDirection direction);

        void FinishTeleport();

        void ForceSubscribe([NotNull] Action action);
    }
}
