/*
 * Adds dropped items to the entity pool, indexed by 3D position and by id, along with a settable
 * list of ids locked for pickup. It also has calls to clear a chunk's entities, to pick up an
 * item, and to unlock an item after an interval that defaults to 3000.
 */
using System.Collections.Generic;

using Planet.View.Entity;
using Planet.Tools.Map;

namespace Planet.Service.EntityPool
{
    public interface ISurvivalEntityPoolService : IEntityPoolService
    {
        Dictionary<Vector3i, List<IDroppableItemView>> DroppableItems { get; }

        Dictionary<long, IDroppableItemView> DroppableItemsPool { get; }

        List<long> DropItemsLockedForPickUp { get; set; }
        
        void ClearChunkEntities(Vector2i chunkPosition);

        void DelayedUnlockItemPickup(long id, double dropItemUnlockInterval = 3000);

        void PickUpDropItem(long id, long sourcePlayerId);
    }
}
