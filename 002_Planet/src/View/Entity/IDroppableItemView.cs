/*
 * View of a droppable item placed in the map. It is initialized from an id, an ItemStack and a
 * world position, together with atlas resources and an item builder, and it exposes its
 * DroppableItem model.
 */
using System;
using Planet.Model.Atlas;
using Planet.Model.Entity;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Item;
using UnityEngine;

namespace Planet.View.Entity
{
    public interface IDroppableItemView: IEntityView, IMapEntityView
    {
        event Action<IEntityView> MovementCompleted;

        void Initialize(long id, ItemStack itemStack, Vector3 worldPosition,
                        IAtlasResources atlasResources, IItemBuilder itemBuilder);
        IDroppableItem DroppableItem { get; }
        void EnableAnimation(bool enable);
    }
}
