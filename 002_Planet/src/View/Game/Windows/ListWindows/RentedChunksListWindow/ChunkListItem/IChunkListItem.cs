/*
 * Defines a poolable list row for a chunk; each event reports the chunk's Vector2i, and the
 * remaining rent time is pushed in through a write-only property.
 */
using System;
using Planet.Tools.Map;
using Planet.Tools.Pool;
using Planet.View.Game.Shared.ListItem;
using Uniject;

namespace Planet.View.Game.Windows.ListWindows.RentedChunksListWindow.ChunkListItem
{
    public interface IChunkListItem : ITestableComponent, IPoolable, IListItem
    {
        event Action<Vector2i> RenewRentClicked;
        event Action<Vector2i, bool> ChangeTitleClicked;
        event Action<Vector2i, bool> RemoveButtonClicked;
        TimeSpan RentTimeLeft { set; }
    }
}
