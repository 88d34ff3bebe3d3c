/*
 * Contract for the in-game menu, which can be initialized with a chunk list button and reports
 * which button closed it.
 */
using System;
using Uniject.Interface;
using Planet.Enums.View;

namespace Planet.Controller.Game.GameMenu
{
	public interface IGameMenuController : IReleasable, IViewController
	{
		event Action<GameMenuButtonType> Closed;
	
		void Initialize(bool showChunkListButton = false);
	}
}
