/*
 * Declares the creative players-list window controller type, which adds nothing to
 * IPlayersListWindowController.
 */
using Planet.Controller.Game.Windows.ListWindows.PlayersList;

namespace Planet.Controller.Game.Windows.PlayersListWindow
{
    public interface ICreativePlayersListWindowController : IPlayersListWindowController
    {
    }
}
