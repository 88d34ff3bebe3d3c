/*
 * Players list window contract whose only member, Closed, reports the pressed button and a long
 * value.
 */
namespace Planet.Controller.Game.Windows.ListWindows.PlayersList
{
    using System;

    using Planet.Enums.View;

    public interface IPlayersListWindowController : IInteractableViewController, IViewController
    {
        event Action<WindowButtonType, long> Closed;
    }
}
