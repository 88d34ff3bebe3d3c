/*
 * Creative-mode HUD contract that adds chunk renting to the base HUD. It shows the rent window and
 * updates the TTL info and the my-chunks drop-down. It raises events for renting, removing
 * rentals, retitling rented chunks and highlighting.
 */
using System;
using System.Collections.Generic;
using Uniject.Interface;
using Planet.Enums.View;
using Planet.Model.Map.Item;
using Planet.Tools.Map;

namespace Planet.Controller.Game.HUD
{
	public interface ICreativeHUDController : IReleasable, IHUDController
	{
		event Action<List<Vector2i>> RemoveChunkRent;
		event Action RentChunkDisplayed;
		event Action<int, List<Vector2i>> RentChunksClicked;
		event Action<Vector2i, string> RentedChunkTitleChanged;
		event Action<bool> HighlightChunkClicked;

		void ProcessRentChunkSucceededEvent();

		void ShowNotification(string message);

		void ShowRentChunkWindow(bool restoreSelectedChunks = false);

		/// <summary>
		/// rentStatus defaults to ChunkRentStatus.AvailableForRent.
		/// </summary>
		void UpdateTTLInfo(string ttl, ChunkRentStatus rentStatus = ChunkRentStatus.AvailableForRent);

		/// <summary>
		/// Has the same signature as IRentChunkController.RefreshChunkRentability.
		/// </summary>
		void RefreshChunkRentability(Vector2i chunkPosition);

		void UpdateMyChunksDropDown(RentedChunksHighlightStatus rentedChunksHighlightStatus);

		/// <summary>
		/// ITTLController declares EnableManualHighlighting and UpdateMyChunksDropDown with
		/// matching signatures.
		/// </summary>
		void EnableManualHighlighting(bool enable);
	}
}
