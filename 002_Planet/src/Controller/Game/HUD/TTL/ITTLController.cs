/*
 * Contract for the TTL widget: TTL text with a rent status, HUD colors, an offset, the my-chunks
 * drop-down and manual highlighting. It reports drop-down item clicks and drop-down state changes.
 */
using System;
using Planet.Enums.View;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Controller.Game.HUD.TTL
{
	public interface ITTLController : IReleasable, IWidgetController, IViewController
	{
		event Action<RentChunkButtonType> DropDownItemClicked;
		event Action<bool> DropDownStateChange;

		/// <summary>
		/// ICreativeHUDController declares this method and UpdateMyChunksDropDown with the same
		/// signatures.
		/// </summary>
		void EnableManualHighlighting(bool enable);
		void SetOffset(int offset);
		void UpdateHudColors(Color color);
		void UpdateMyChunksDropDown(RentedChunksHighlightStatus rentedChunksHighlightStatus);
		/// <summary>
		/// Same signature and AvailableForRent default as ICreativeHUDController.UpdateTTLInfo.
		/// </summary>
		void UpdateTTLInfo(string ttl, ChunkRentStatus rentStatus = ChunkRentStatus.AvailableForRent);
	}
}
