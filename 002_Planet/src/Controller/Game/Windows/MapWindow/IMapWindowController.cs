/*
 * Map window contract: Show takes a position and a teleport button label, and Closed returns the
 * button and a nullable position.
 */
namespace Planet.Controller.Game.Windows.MapWindow
{
    using System;
    using Planet.Enums.View;
    using Planet.Tools.Map;

    public interface IMapWindowController : IViewController
    {
        event Action<WindowButtonType, Vector2i?> Closed;

        void Show(Vector2i position, string teleportButtonText);
    }
}
