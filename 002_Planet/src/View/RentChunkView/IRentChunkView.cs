/*
 * Defines the chunk renting view. Init receives a chunk position, look radius, rentability
 * checker, player rotation and whether to restore selected chunks; SetChunkRentable and
 * UpdateRentPriceLegend update it afterwards, and SelectedChunks returns the chosen positions.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.Model.Map;
using Planet.Tools.Map;
using Uniject;

namespace Planet.View.RentChunkView
{
    public interface IRentChunkView : ITestableComponent, IInteractableView
    {
        event Action RentButtonClicked;
        event Action<ChunkRentStatus> UnavailableChunkClicked;
        event Action ChunkListButtonClicked;

        void Init(Vector2i chunkPosition, int chunkletLookRadius, IRentableChecker rentableChecker, float playerRotation, bool restoreSelectedChunks);
        void SetChunkRentable(Vector2i chunkPosition, ChunkRentStatus chunkRentStatus);
        /// <summary>
        /// Takes the coin amount and the price per chunk, with an optional reset flag that defaults
        /// to false.
        /// </summary>
        void UpdateRentPriceLegend(long coinsAmount, long chunkPrice, bool reset = false);
        List<Vector2i> SelectedChunks { get; }
    }
}
