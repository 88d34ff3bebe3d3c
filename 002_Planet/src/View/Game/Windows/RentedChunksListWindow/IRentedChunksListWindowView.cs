/*
 * Extends the list window with chunk events keyed by Vector2i; removal reports a list of positions
 * with a bool, so several chunks can go in one event.
 */
using System;
using System.Collections.Generic;
using Planet.Tools.Map;
using Planet.View.Game.Windows.ListWindows;
using Uniject;

namespace Planet.View.Game.Windows.RentedChunksListWindow
{
    public interface IRentedChunksListWindowView : ITestableComponent, IListWindowView
    {
        event Action<Vector2i> ItemClicked;
        event Action<Vector2i> RenewRentClicked;
        event Action<Vector2i, bool> ChangeTitleClicked;
        event Action<List<Vector2i>, bool> RemoveRentClicked;
        event Action RentChunkButtonClicked;
    }
}
