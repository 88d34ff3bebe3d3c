/*
 * Drives the map window. The view opens at the last saved map position, and the last valid
 * coordinates are saved back when the view is destroyed. Teleport, home and escape each close the
 * window and then report a button type, with coordinates only for teleport.
 */
using System;
using Planet.Enums.View;
using Planet.Service.Options;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.Game.Windows.MapViewWindow;

namespace Planet.Controller.Game.Windows.MapWindow
{
    public class MapWindowController : OffsettableViewController, IMapWindowController
    {
        private readonly IOptionsService _optionsService;
        private readonly IMapWindowView _view;
        private Action<WindowButtonType, Vector2i?> _closed;

        public MapWindowController(
            IMapWindowView mapWindowView,
            IViewStack viewStack,
            IOptionsService optionsService,
            Controller.Shared.AdsTools.IAdsToolsController adsToolsController)
            : base(mapWindowView, viewStack, adsToolsController)
        {
            _view = mapWindowView;
            _optionsService = optionsService;

            _view.TeleportButtonClick += (coords) => OnClosed(WindowButtonType.Positive, coords);
            _view.HomeButtonClick += () => OnClosed(WindowButtonType.Neutral);
            _view.Destroyed += ViewOnDestroyed;
            // Initialization happens once, in the constructor, from stored options; Show later
            // moves the view to the given position.
            _view.Initialize(_optionsService.Options.LastMapPosition);
        }

        private void ViewOnDestroyed()
        {
            _optionsService.SetLastMapPosition(_view.LastCorrectCoordinates);
        }

        public override IView View
        {
            get { return _view; }
        }

        public event Action<WindowButtonType, Vector2i?> Closed
        {
            add
            {
                // Each subscription replaces the previous handler.
                _closed = null;
                _closed += value;
            }
            remove { _closed -= value; }
        }

        public void Show(Vector2i position, string teleportButtonText)
        {
            ShowView();
            _view.Show(position, teleportButtonText);
        }

        private void OnClosed(WindowButtonType buttonType = WindowButtonType.Negative, Vector2i? position = null)
        {
            // The window is closed before the handler runs, so the handler sees it already closed.
            Close();
            if (_closed != null)
                _closed(buttonType, position);
        }

        protected override void OnEscapePressed()
        {
            // Escape reports Negative with no position instead of the base behaviour of only
            // closing.
            OnClosed();
        }
    }
}
