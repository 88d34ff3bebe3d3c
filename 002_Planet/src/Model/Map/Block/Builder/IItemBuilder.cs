/*
 * Contract for turning an item into a mesh, placed by an offset and a rotation.
 */
using Planet.Model.Map.Item;
using UnityEngine;

namespace Planet.Model.Map.Block.Builder
{
    public interface IItemBuilder
    {
        IMeshData BuildItem(Item.Item item, Vector3 offset, Vector3 rotation);
    }
}
