/*
 * Game mode picker contract; its single Closed event reports a GameModeButtonType.
 */
namespace Planet.Controller.MainMenu.GameMode
{
    using System;

    using Planet.Enums.View;

    public interface IGameModeController : IInteractableViewController, IViewController
    {
        event Action<GameModeButtonType> Closed;
    }
}
