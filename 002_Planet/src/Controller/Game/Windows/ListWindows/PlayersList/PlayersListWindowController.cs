/*
 * Controls the window that lists players. A view model is built from the entity pool and the
 * account's id, name and skin, handed to the view on every show, and re-initialised when the
 * account changes. The view's Escape event becomes a Closed notification, and its action button
 * triggers a refresh.
 */
namespace Planet.Controller.Game.Windows.ListWindows.PlayersList
{
    using Controller.Shared.AdsTools;
    using Enums.View;
    using Model.Options;
    using Model.View;
    using Model.View.Game.Windows.ListWindows.PlayersListWindow;
    using Service.EntityPool;
    using View;
    using View.Game.Windows.ListWindows.PlayersListWindowView;

    public class PlayersListWindowController : OffsettableViewController, IPlayersListWindowController
    {
        private readonly IPlayersListWindowView _view;
        private readonly IPlayersListWindowViewModel _viewModel;
        private readonly IAccount _account;

        /// <summary>
        /// Carries the button pressed and an id; Escape sends Negative with int.MinValue widened to
        /// long.
        /// </summary>
        public event System.Action<WindowButtonType, long> Closed;

        public PlayersListWindowController(IViewStack viewStack,
                                           IViewModelFactory viewModelFactory,
                                           IEntityPoolService entityPoolService,
                                           IPlayersListWindowView playersListWindowView,
                                           IAccount account,
                                           IAdsToolsController adsToolsController)
            : base(playersListWindowView, viewStack, adsToolsController)
        {
            _account = account;
            _account.Updated += AccountOnUpdated;
            _viewModel = viewModelFactory.CreatePlayersListWindowViewModel(entityPoolService, _account.PlayerId, _account.PlayerName, _account.Skin);
            _viewModel.InitializeModel(_account.PlayerId, _account.PlayerName, _account.Skin);
            _view = playersListWindowView;
            _view.EscapePressed += ViewOnEscapePressed;
            _view.ActionButtonClicked += ViewOnActionButtonClicked;
        }

        /// <summary>
        /// Re-initialises the same view model in place and refreshes only a visible view; a hidden
        /// view gets the data on its next ShowView.
        /// </summary>
        private void AccountOnUpdated()
        {
            _viewModel.InitializeModel(_account.PlayerId, _account.PlayerName, _account.Skin);
            if (_view.IsShown)
            {
                _view.Refresh();
            }
        }

        public override IView View
        {
            get { return _view; }
        }

        public override void ShowView(bool nonStackable)
        {
            base.ShowView(nonStackable);
            // Initialize runs on every show, after the base ShowView, and the position is reset
            // each time.
            _view.Initialize(_viewModel);
            _view.ResetPosition();
        }

        private void ViewOnEscapePressed()
        {
            OnClosed(WindowButtonType.Negative, int.MinValue);
        }

        private void ViewOnActionButtonClicked()
        {
            _view.Refresh();
        }

        /// <summary>
        /// The delegate is copied first, so a handler removed between the null check and the call
        /// cannot cause a null invocation.
        /// </summary>
        protected virtual void OnClosed(WindowButtonType buttonType, long enemyInfo)
        {
            var handler = Closed;
            if (handler != null)
            {
                handler(buttonType, enemyInfo);
            }
        }
    }
}
