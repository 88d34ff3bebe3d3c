/*
 * Contract for the top button bar: button clicks, a chat drop-down with a status and events,
 * scale, offset, colors, and dead areas with a ready event.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Controller.Game.HUD.TopButtons
{
	public interface ITopButtonsController : IReleasable, IViewController
	{
		event Action<TopButtonsButtonType> ButtonClick;
		event Action<ChatButtonType> DropDownItemClicked;
		event Action<bool> DropDownStateChanged;
		event Action Ready;

		UISprite ChatButtonsBackground { get; }
		/// <summary>
		/// A list of rects here, while IWidgetController exposes a single DeadArea.
		/// </summary>
		List<Rect> DeadAreas { get; }
		Transform ToggleChatButtonsWidget { get; }

		void SetOffset(int offset);
		void SetScale(float scale);
		void UpdateChatDropDown(TopButtonChatStatus chatButtonStatus);
		void UpdateHudColors(Color color);
	}
}
