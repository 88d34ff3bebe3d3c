/*
 * Adds teleport-to-player to the player list window. Clicking an entry opens a teleport window
 * that is created on first use. A positive answer in that window closes the list and raises its
 * Closed event with the id it returned.
 */
namespace Planet.Controller.Game.Windows.PlayersListWindow
{
    using Controller.Shared.AdsTools;
    using Enums.View;
    using ListWindows.PlayersList;
    using Model.Network.Multiplayer;
    using Model.Options;
    using Model.View;
    using Service.EntityPool;
    using Tools;
    using Tools.Map;
    using View;
    using View.Game.Windows.ListWindows.PlayersListWindowView;
    using Vector2i = Tools.Map.Vector2i;

    public class CreativePlayersListWindowController : PlayersListWindowController, ICreativePlayersListWindowController
    {
        private readonly IViewControllerFactory _viewControllerFactory;
        /// <summary>
        /// Null until the TeleportToPlayerWindowController property is first read.
        /// </summary>
        private Game.Windows.TeleportToPlayerWindow.ITeleportToPlayerWindowController _teleportToPlayerWindowController;

        public CreativePlayersListWindowController(IViewStack viewStack,
                                                   IViewModelFactory viewModelFactory,
                                                   IEntityPoolService entityPoolService,
                                                   IPlayersListWindowView playersListWindowView,
                                                   IAccount account,
                                                   IAdsToolsController adsToolsController,
                                                   IViewControllerFactory viewControllerFactory)
            : base(viewStack, viewModelFactory, entityPoolService, playersListWindowView, account, adsToolsController)
        {
            ((IPlayersListWindowView)View).ItemClicked += ViewOnItemClicked;
            _viewControllerFactory = viewControllerFactory;
        }

        private void ViewOnItemClicked(Couple<EnemyInfo, Vector2i> enemyInfo)
        {
            // Passes the clicked pair, player info and position, straight to the teleport window.
            TeleportToPlayerWindowController.Show(enemyInfo);
            TeleportToPlayerWindowController.Closed += TeleportToPlayerWindowControllerOnClosed;
        }

        private void TeleportToPlayerWindowControllerOnClosed(WindowButtonType windowButtonType, long id)
        {
            // Any other button leaves the list open.
            if (windowButtonType == WindowButtonType.Positive)
            {
                Close();
                OnClosed(WindowButtonType.Positive, id);
            }
        }

        /// <summary>
        /// Sealed, so the View read in the constructor returns the base view for any further
        /// subclass too.
        /// </summary>
        public sealed override IView View
        {
            get { return base.View; }
        }

        /// <summary>
        /// Created lazily through the factory, then reused for later clicks.
        /// </summary>
        private Game.Windows.TeleportToPlayerWindow.ITeleportToPlayerWindowController TeleportToPlayerWindowController
        {
            get { return _teleportToPlayerWindowController ?? (_teleportToPlayerWindowController = _viewControllerFactory.CreateTeleportToPlayerWindowController()); }
        }
    }
}
