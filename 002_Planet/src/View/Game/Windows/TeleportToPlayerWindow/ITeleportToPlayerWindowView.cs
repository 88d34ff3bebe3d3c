/*
 * Dialog window for teleporting to a player, with two SetParameters overloads: one takes the
 * EnemyInfo and position pair plus a texture and offset pair, the other a player id and name.
 */
using Planet.Model.Network.Multiplayer;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.MessageWindow;
using UnityEngine;
using Uniject;

namespace Planet.View.Game.Windows.TeleportToPlayerWindow
{
    public interface ITeleportToPlayerWindowView : ITestableComponent, IInteractableView, IOffsettableView, IDialogWindowView, IMessageWindowView
    {
        void SetParameters(Couple<EnemyInfo, Vector2i> enemyInfo, Couple<Texture2D, Vector2> couple);
        /// <summary>
        /// Exposes the target player's id as a long.
        /// </summary>
        long TargetPlayerId { get; }
        void SetParameters(long playerId, string playerName);
    }

}
