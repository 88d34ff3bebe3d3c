/*
 * Rented chunks list window: Show takes a reference point, and Closed reports an action type, a
 * list of chunk positions, an int and a string.
 */
namespace Planet.Controller.Game.Windows.ListWindows.RentedChunksListWindow
{
    using System;
    using System.Collections.Generic;
    using Planet.Enums.View;
    using Planet.Tools.Map;

    public interface IRentedChunksListWindowController : IInteractableViewController, IViewController
    {
        event Action<RentedChunksListWindowActionType, List<Vector2i>, int, string> Closed;

        void Show(Vector2i referencePoint);
    }
}
