/*
 * Lists rented chunks for a list window, ordered relative to a reference point. UpdateItemList
 * puts chunks with time left first and expired ones after them. Each group is sorted by
 * Vector2i.LightDistance to the reference point. SetReferencePoint rebuilds the list only when the
 * point changes. Reset does nothing, and IsValid accepts every value.
 */
using System.Collections.Generic;
using System.Linq;
using Planet.Model.Options;
using Planet.Tools;
using Planet.Tools.Map;

namespace Planet.Model.View.Game.Windows.ListWindows.RentedChunksListWindow
{
    public class RentedChunksListWindowViewModel : ListWindowViewModel, IListWindowViewModel, IRentedChunksListWindowViewModel
    {
        private Vector2i _referencePoint;
        /// <summary>
        /// Always the same list instance, cleared and refilled in place, so any code holding Items
        /// sees each rebuild.
        /// </summary>
        private readonly List<Couple<string, object>> _itemsList = new List<Couple<string, object>>();
        /// <summary>
        /// The list passed in, kept by reference, so changes to it show up on the next rebuild.
        /// </summary>
        private readonly List<IRentedChunk> _rentedChunks;

        public RentedChunksListWindowViewModel(List<IRentedChunk> rentedChunks)
        {
            _rentedChunks = rentedChunks;
        }

        public override List<Couple<string, object>> Items
        {
            get { return _itemsList; }
        }

        public override void Reset()
        {
        }

        public override bool IsValid(object value)
        {
            return true;
        }

        public void SetReferencePoint(Vector2i referencePoint)
        {
            // An unchanged point returns early, so the list is not rebuilt. Call UpdateItemList
            // directly to refresh after the chunks or their times change.
            if (_referencePoint == referencePoint)
            {
                return;
            }
            _referencePoint = referencePoint;
            UpdateItemList();
        }

        public void UpdateItemList()
        {
            _itemsList.Clear();
            if (_rentedChunks == null)
            {
                return;
            }
            var unactiveRentedChunks = new List<IRentedChunk>();
            var activeRentedChunks = new List<IRentedChunk>();
            for (int i = 0; i < _rentedChunks.Count; i++)
            {
                var rentedChunk = _rentedChunks[i];
                // A chunk with zero or negative TimeLeft counts as expired.
                if (rentedChunk.TimeLeft<=System.TimeSpan.Zero)
                {
                    unactiveRentedChunks.Add(rentedChunk);
                    continue;
                }
                activeRentedChunks.Add(rentedChunk);
            }
            // Example: with the reference at the origin, active chunks at distances 5 and 2 and an
            // expired one at 1 are listed as 2, then 5, then 1. List.Sort is unstable, so chunks
            // at equal distance may swap order.
            activeRentedChunks.Sort((e1, e2) => Vector2i.LightDistance(e1.Position, _referencePoint)
                .CompareTo(Vector2i.LightDistance(e2.Position, _referencePoint)));
            unactiveRentedChunks.Sort((e1, e2) => Vector2i.LightDistance(e1.Position, _referencePoint)
                .CompareTo(Vector2i.LightDistance(e2.Position, _referencePoint)));
            _itemsList.AddRange(activeRentedChunks.Select(c => new Couple<string, object>(c.Title, c)));
            _itemsList.AddRange(unactiveRentedChunks.Select(c => new Couple<string, object>(c.Title, c)));
        }
    }
}
