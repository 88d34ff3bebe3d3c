/*
 * Rented-chunks list window model with an item-list refresh and a reference point given as an
 * integer 2D vector.
 */
using Planet.Tools.Map;

namespace Planet.Model.View.Game.Windows.ListWindows.RentedChunksListWindow
{
    public interface IRentedChunksListWindowViewModel : IListWindowViewModel
    {
        void UpdateItemList();

        void SetReferencePoint(Vector2i referencePoint);
    }
}
