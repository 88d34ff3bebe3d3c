/*
 * Contract for the chat window widget. It adds messages tagged with a player id and name, clears
 * them, toggles, resizes, and reports clicks, resizing, view shrinking and dead area changes.
 */
using System;
using UnityEngine;

namespace Planet.Controller.Game.HUD.ChatMessagesWindow
{
	public interface IChatMessagesWindowController : IWidgetController, IViewController
	{
		event Action DeadAreaChanged;
		event Action<long, string> MessageClicked;
		event Action<bool> Resizing;
		event Action ViewAreaShrunk;

		void Add(long playerId, string name, string message);
		void ClearChat();

		void Initialize(int width, int colliderWidth, Vector2 maxSize, int maxVisibleSize, Transform bottomParent,
			UISprite parent);

		/// <summary>
		/// Returns a bool, unlike the window's other commands.
		/// </summary>
		bool Toggle();
		void SetOffset();
		void SetToggleState();
		void ResetSize();
	}
}
