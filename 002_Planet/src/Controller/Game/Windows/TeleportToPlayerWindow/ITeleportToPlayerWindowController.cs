/*
 * Teleport-to-player dialog with two Show overloads, one by player id and name and one by an
 * EnemyInfo paired with a Vector2i.
 */
namespace Planet.Controller.Game.Windows.TeleportToPlayerWindow
{
    using System;

    using Planet.Controller.Shared.Windows.DialogWindow;
    using Planet.Enums.View;
    using Planet.Model.Network.Multiplayer;
    using Planet.Tools;
    using Planet.Tools.Map;

    public interface ITeleportToPlayerWindowController : IInteractableViewController, IModalBaseViewController, IViewController, IDialogWindowController
    {
        /// <summary>
        /// Hides the inherited IDialogWindowController.Closed, which carries only the button type,
        /// and adds a long.
        /// </summary>
        event Action<WindowButtonType, long> Closed;

        void Show(long playerId, string playerName);

        void Show(Couple<EnemyInfo, Vector2i> enemyInfo);
    }
}
