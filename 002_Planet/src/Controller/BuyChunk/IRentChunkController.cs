/*
 * Contract for the chunk-renting view, shown at a chunk position and player rotation. It raises
 * events for the chunk list, for going to the store and for renting a list of chunks.
 */
using System;
using System.Collections.Generic;
using Planet.Tools.Map;
using Uniject.Interface;

namespace Planet.Controller.BuyChunk
{
	public interface IRentChunkController : IReleasable, IInteractableViewController, IViewController
	{
		event Action ChunkListButtonClicked;
		event Action<long> GotoStoreSelected;
		event Action<int, List<Vector2i>> RentChunksClicked;
		void Show(Vector2i chunkPosition, float playerRotation, bool restoreSelectedChunks);

		void UpdateRentPriceLegend();

		/// <summary>
		/// Refreshes one chunk, keyed by its 2D chunk position; ICreativeHUDController declares the
		/// same method.
		/// </summary>
		void RefreshChunkRentability(Vector2i chunkPosition);
	}
}
