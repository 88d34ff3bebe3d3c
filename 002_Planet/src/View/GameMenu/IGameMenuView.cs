/*
 * Game menu contract that reports clicks by button type; Initialize decides whether the chunk list
 * button is shown.
 */
using System;
using Planet.Enums.View;
using Uniject;
using Uniject.Interface;

namespace Planet.View.GameMenu
{
    public interface IGameMenuView : IReleasable, ITestableComponent, IInteractableView, IOffsettableView
    {
        event Action<GameMenuButtonType> ButtonClicked;

        void Initialize(bool showChunkListButton);
    }
}
