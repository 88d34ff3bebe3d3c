/*
 * A confirmation dialog for teleporting to another player. One overload fills it from known enemy
 * info, with a portrait and map position. The other uses only an id and a name, shows a blackened
 * icon and puts "?" in place of the coordinates. Both store TargetPlayerId and pass the title and
 * a formatted message to the base dialog's SetParameters. Show also starts the icon animation.
 */
using Planet.Enums;
using Planet.Model.Network.Multiplayer;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.MessageWindow;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Windows.TeleportToPlayerWindow
{
    public class TeleportToPlayerWindowView : DialogWindowView, ITeleportToPlayerWindowView
    {
        /// <summary>
        /// Set by either overload so the confirming code can read which player was chosen.
        /// </summary>
        public long TargetPlayerId { get; private set; }

        [Specify("PlayerIcon/Icon", CreateIfMissing = true)]
        private Planet.View.Shared.PlayerIcon.PlayerIcon _playerIcon;

        [Specify("PlayerIcon/NameLabel")]
        private UILabel _playerNameLabel;

        public TeleportToPlayerWindowView([Resource("Prefabs/View/Game/Windows/TeleportToPlayerWindow", ScenePath = "UI Root/ModalWindowsPanel")] TestableGameObject obj, IUIRootInheritor uiRoot) : base(obj, uiRoot)
        {
        }

        public void SetParameters(Couple<EnemyInfo, Vector2i> enemyInfo, Couple<Texture2D, Vector2> couple)
        {
            TargetPlayerId = enemyInfo.First.Id;
            _playerNameLabel.text = enemyInfo.First.Name;
            _playerIcon.Initialize(couple.First, couple.Second);
            _playerIcon.Blackened = false;

            // The message takes the name, then X and Z from the enemy's map position.
            var message = string.Format(LangResources.Messages.TeleportToPlayer, enemyInfo.First.Name, enemyInfo.Second.X, enemyInfo.Second.Z);

            SetParameters(LangResources.Common.Teleport, message, null, null);
        }

        public void SetParameters(long playerId, string playerName)
        {
            TargetPlayerId = playerId;
            _playerNameLabel.text = playerName;
            _playerIcon.Blackened = true;

            var message = string.Format(LangResources.Messages.TeleportToPlayer, playerName, "?", "?");

            SetParameters(LangResources.Common.Teleport, message, null, null);
        }

        public override void Show()
        {
            base.Show();
            _playerIcon.SetAnimationState(true);
        }
    }
}
