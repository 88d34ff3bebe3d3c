/*
 * Lists the local player and the known enemies for a list window. The intended order of calls is
 * InitializeModel, then Reset, then Items. Reset puts the local player first, named "name (You)"
 * with a default position. The enemies follow, sorted by name, each with its chunk position. Items
 * turns this into label and value pairs once and caches them until the next Reset. IsValid rejects
 * the local player's own entry.
 */
using System.Collections.Generic;
using System.Linq;
using Planet.Model.Network.Multiplayer;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.Enums;
using Planet.View.Entity;

namespace Planet.Model.View.Game.Windows.ListWindows.PlayersListWindow
{
    public class PlayersListWindowViewModel : ListWindowViewModel, IListWindowViewModel, IPlayersListWindowViewModel
    {
        /// <summary>
        /// Each entry pairs player info with a chunk position. Couples of this type are the values
        /// that Items hands out and that IsValid receives.
        /// </summary>
        private List<Couple<EnemyInfo, Vector2i>> _playersList;
        private List<Couple<string, object>> _list;

        private long _playerId;
        private string _playerName;
        private int _skin;

        public PlayersListWindowViewModel(Dictionary<long, IEnemyView> enemies)
        {
            Enemies = enemies;
        }

        public Dictionary<long, IEnemyView> Enemies { get; private set; }

        public override List<Couple<string, object>> Items
        {
            get
            {
                // The cached list is returned as is, so changes to Enemies only appear after Reset
                // clears it.
                if (_list != null)
                {
                    return _list;
                }
                _list = new List<Couple<string, object>>();
                // If Items is read before any Reset, it caches an empty list, and that list stays
                // until Reset is called.
                if (_playersList == null)
                {
                    return _list;
                }
                for (int i = 0; i < _playersList.Count; i++)
                {
                    _list.Add(new Couple<string, object>(_playersList[i].First.Name, _playersList[i]));
                }
                return _list;
            }
        }

        public override bool IsValid(object value)
        {
            var couple = value as Couple<EnemyInfo, Vector2i>;
            if (couple == null)
            {
                return false;
            }
            // False for anything that is not an info and position couple, and for the entry whose
            // Id matches the local player.
            return couple.First.Id != _playerId;
        }

        public override void Reset()
        {
            _list = null;
            // Uses the values from InitializeModel. Without that call the Id is 0, the name is
            // null, and the skin is 0.
            _playersList = new List<Couple<EnemyInfo, Vector2i>>(new[]
            {
                new Couple<EnemyInfo, Vector2i>(new EnemyInfo()
                {
                    Id = _playerId,
                    Name = string.Format("{0} ({1})", _playerName, LangResources.Common.You),
                    SkinId = _skin
                },new Vector2i())
            });
            // Enemies are read from the dictionary at this moment and sorted by Enemy.Name. The
            // dictionary is the one passed to the constructor, not a copy.
            var enemies = Enemies.Values.OrderBy(t => t.Enemy.Name).ToList();
            for (int i = 0; i < enemies.Count; i++)
            {
                _playersList.Add(new Couple<EnemyInfo, Vector2i>(enemies[i].Enemy.Info, enemies[i].Enemy.ChunkPosition));
            }
        }

        public void InitializeModel(long playerId, string playerName, int skin)
        {
            _playerId = playerId;
            _playerName = playerName;
            _skin = skin;
        }
    }
}
