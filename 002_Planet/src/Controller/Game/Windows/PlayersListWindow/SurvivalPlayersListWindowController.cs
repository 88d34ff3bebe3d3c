/*
 * Gives survival mode its own player-list controller type, with behaviour identical to the base
 * list window.
 */
namespace Planet.Controller.Game.Windows.PlayersListWindow
{
    using Controller.Shared.AdsTools;
    using ListWindows.PlayersList;
    using Model.Options;
    using Model.View;
    using Service.EntityPool;
    using View;
    using View.Game.Windows.ListWindows.PlayersListWindowView;

    public class SurvivalPlayersListWindowController : PlayersListWindowController, ISurvivalPlayersListWindowController
    {
        /// <summary>
        /// Passes every dependency straight to the base; the class differs only by implementing
        /// ISurvivalPlayersListWindowController.
        /// </summary>
        public SurvivalPlayersListWindowController(IViewStack viewStack,
                                                   IViewModelFactory viewModelFactory,
                                                   IEntityPoolService entityPoolService,
                                                   IPlayersListWindowView playersListWindowView,
                                                   IAccount account,
                                                   IAdsToolsController adsToolsController)
            : base(viewStack, viewModelFactory, entityPoolService, playersListWindowView, account, adsToolsController)
        {
        }
    }
}
