/*
 * Wraps the scene object for one chunklet: Init binds it, SetMesh and SetMaterials give it
 * rendering data, and it can be hidden, disabled or destroyed.
 */
using Planet.Enums;
using Planet.Model.Map;
using UnityEngine;

namespace Planet.View.Map
{
    public interface IChunkletGameObject
    {
        bool IsEmpty { get; }
        bool IsActive { get; }
        void Disable();
        void SetMesh(IMeshData meshData, IChunklet chunklet);
        void Destroy();
        void Init(IChunklet chunklet);
        void EnableRenderer(bool enable);
        void SetMaterials(Material[] materials);
        AtlasType AtlasTypes { get; }
    }
}
