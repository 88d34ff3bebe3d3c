/*
 * Player-list window model that adds enemy views keyed by long id, plus an InitializeModel call
 * taking a player id, a name and a skin number.
 */
using System.Collections.Generic;

using Planet.Service.EntityPool;
using Planet.View.Entity;

namespace Planet.Model.View.Game.Windows.ListWindows.PlayersListWindow
{
    public interface IPlayersListWindowViewModel : IListWindowViewModel
    {
        Dictionary<long, IEnemyView> Enemies { get; }

        void InitializeModel(long playerId, string playerName, int skin);
    }
}
