/*
 * Game mode view that reports clicks as a GameModeButtonType value.
 */
using System;
using Planet.Enums.View;
using Uniject;

namespace Planet.View.GameModeView
{
    public interface IGameModeView : ITestableComponent, IInteractableView
    {
        event Action<GameModeButtonType> ButtonClicked;
    }
}
