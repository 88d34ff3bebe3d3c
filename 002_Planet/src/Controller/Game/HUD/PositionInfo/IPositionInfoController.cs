/*
 * Contract for the position widget. It shows a direction, the chunk, local and world coordinates,
 * HUD colors, an offset and the creative mode state, and it reports clicks on the bar.
 */
using System;
using Uniject.Interface;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Controller.Game.HUD.PositionInfo
{
	public interface IPositionInfoController : IWidgetController, IViewController
	{
		event Action PositionBarClick;
	
		void SetCreativeModeEnabled(bool state);
		void SetOffset(int offset);
		void Update(string direction, Vector2i chunkPosition);
		void UpdateHudColors(Color hudColor);
		void UpdateLocalAndWorldPosition(Vector3i localPosition, Vector3i worldPosition);
	}
}
