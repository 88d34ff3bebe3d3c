/*
 * Adds to the list window an item click event carrying an EnemyInfo paired with a Vector2i.
 */
using System;
using Planet.Model.Network.Multiplayer;
using Planet.Tools;
using Planet.Tools.Map;

namespace Planet.View.Game.Windows.ListWindows.PlayersListWindowView
{
    public interface IPlayersListWindowView : IListWindowView
    {
        event Action<Couple<EnemyInfo, Vector2i>> ItemClicked;
    }
}
