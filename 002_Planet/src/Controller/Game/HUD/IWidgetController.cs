/*
 * Contract for a HUD widget with a ready event, a dead area rect and a transform.
 */
using System;
using Uniject.Interface;
using UnityEngine;

namespace Planet.Controller.Game.HUD
{
	public interface IWidgetController : IViewController
	{
		event Action Ready;
		Rect DeadArea { get; }
		Transform Widget { get; }
	}
}
