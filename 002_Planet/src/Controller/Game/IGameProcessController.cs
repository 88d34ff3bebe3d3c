/*
 * Contract for joining a map at an optional chunk position, or rejoining with player info, chunk
 * positions and a tick.
 */
using protocol;
using System.Collections.Generic;
using Planet.Tools.Map;
using Uniject.Interface;

namespace Planet.Controller.Game
{
    public interface IGameProcessController : IReleasable
    {
        void JoinMap(
            Vector2i? position = null,
            bool restoreLastPosition = true);

        void RejoinMap(
            pPlayerInfo playerInfo,
            List<pChunkPosition> pChunkPositions,
            long tick);
    }
}
