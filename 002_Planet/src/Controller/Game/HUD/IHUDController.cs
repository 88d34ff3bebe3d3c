/*
 * Base HUD contract, extended by the creative, survival and tutorial HUDs. It covers chat and
 * system messages, position info, the hotbar, escape handling and video recording. Its events
 * cover sent chat, teleports, tool button clicks, media sharing, input state, suicide and the
 * options window closing.
 */
using System;
using System.Collections.Generic;
using Uniject.Interface;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.Tools.Map;
using Planet.View.Game.HUD.MediaShare;
using Planet.View.Shared.ToolButton;
using UnityEngine;
using Planet.Controller.Game.Toolbox;

namespace Planet.Controller.Game.HUD
{
	public interface IHUDController : IReleasable
	{
		event Action<string> ChatMessageSent;
		event Action<bool> MainViewsStateChanged;
		event Action QuitMenuItemPressed;
		event Action Ready;
		event Action TeleportToSpawn;
		event Action<Vector2i> TeleportToChunk;
		event Action<long> TeleportToPlayer;
		event Action<IToolButton> ToolButtonClicked;
		event Action<bool> StateChanged;
		event Action<MediaShareAction> MediaShareActionPerformed;
		event Action<bool> UserInputStateChanged;
		event Action SuicidePlayer;
		event Action OptionsWindowClosed;

		/// <summary>
		/// A list of rects here, whereas IWidgetController exposes a single DeadArea per widget.
		/// </summary>
		List<Rect> DeadAreas { get; }
		int HotbarSize { get; }
		Vector2i CurrentChunkPosition { get; set; }

		void AddChatMessage(long playerId, string name, string message);
		void AddSystemMessage(string message,
			SystemMessagesType messagesType = SystemMessagesType.Warning);
		void ClearChatMessages();
		void Close();
		void Initialize(IInventoryPlayer inventory);
		void Show(bool initialize = false);
		/// <summary>
		/// The rent status defaults to AvailableForRent, as it does in the UpdateTTLInfo
		/// declarations.
		/// </summary>
		void UpdatePositionInfo(
			float yaw,
			Vector2i chunkPosition,
			Vector3i localPosition,
			Vector3i worldPosition,
			ChunkRentStatus chunkRentStatus = ChunkRentStatus.AvailableForRent);
		/// <summary>
		/// There are two escape entry points: this one takes no argument, while
		/// ProcessEscapePressed takes a bool.
		/// </summary>
		void UserInputServiceOnEscapePressed();
		void EnableRecordingVideo();
		void ProcessEscapePressed(bool value);
		void ResetVideoRecording();
		/// <summary>
		/// ISurvivalHUDController adds a parameterless UpdateHotBar overload next to this one.
		/// </summary>
		void UpdateHotBar(int slot, bool selectSlot = true);
	}
}
