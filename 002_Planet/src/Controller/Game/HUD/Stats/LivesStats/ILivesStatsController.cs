/*
 * Stat display that also exposes its UIWidget.
 */
using Uniject.Interface;
using UnityEngine;

namespace Planet.Controller.Game.HUD.Stats.LivesStats
{
	public interface ILivesStatsController : IStatsController, IViewController
	{
		UIWidget Widget { get; }
	}
}
