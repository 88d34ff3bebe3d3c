/*
 * Wraps the scene object that renders one chunklet's mesh. Init places it in world space. SetMesh
 * rebuilds the shared mesh from mesh data and records which atlas it used. Disable empties and
 * hides the object for reuse, and Destroy frees the mesh, the materials and the object. After
 * Destroy, IsEmpty and Disable throw.
 */
using System;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map;
using Planet.Tools;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Map
{
    public class ChunkletGameObject : TestableComponent, IChunkletGameObject
    {
        protected IAtlasResources _atlasResources;
        private bool _isDestroyed;
        [Specify("")] private readonly MeshFilter _filter;
        [Specify("")] private readonly MeshRenderer _renderer;
        /// <summary>
        /// Stays true until SetMesh produces at least one vertex, and is set back to true by
        /// Disable and Destroy.
        /// </summary>
        private bool _isEmpty = true;

        public ChunkletGameObject([Resource("Prefabs/Map/ChunkletGO",
            ScenePath = "Map")] TestableGameObject obj, Mesh mesh, IAtlasResources atlasResources)
            : base(obj)
        {
            _atlasResources = atlasResources;
            _filter.sharedMesh = mesh;
            IsActive = true;
            AtlasTypes = AtlasType.None;
        }

        public AtlasType AtlasTypes { get; private set; }
        public bool IsActive { get; private set; }

        public bool IsEmpty
        {
            get
            {
                if (_isDestroyed)
                {
                    throw new InvalidOperationException("Access to destroyed chunklet " + Obj.name);
                }
                return _isEmpty;
            }
        }

        public void Destroy()
        {
            if (_isDestroyed)
            {
                Logger.LogWarning(Logger.LogComponents.Map, "!!! Double Destroying ChunkletGO: " + Obj.name);
                return;
            }
            _isDestroyed = true;
            _isEmpty = true;
            UnityEngine.Object.Destroy(_filter.sharedMesh);
            for (int i = 0; i < _renderer.materials.Length; i++)
            {
                UnityEngine.Object.Destroy(_renderer.materials[i]);
            }
            _filter.sharedMesh = null;
            Obj.Destroy();
        }

        public void Disable()
        {
            if (_isDestroyed)
            {
                throw new InvalidOperationException("Access to destroyed chunklet " + Obj.name);
            }
            // Clearing with false also drops the vertex layout. The mesh object itself is kept for
            // the next SetMesh.
            _filter.sharedMesh.Clear(false);
            _isEmpty = true;
            Obj.SetActive(false);
            IsActive = false;
        }

        public void EnableRenderer(bool enable)
        {
            _renderer.enabled = enable;
        }

        public void Init(IChunklet chunklet)
        {
            // Shifting by 4 multiplies by 16, so chunklet coordinate (2, 0, 3) lands at world
            // position (32, 0, 48).
            Obj.Transform.Position = new Vector3(chunklet.Position.X << 4,
                chunklet.Position.Y << 4,
                chunklet.Position.Z << 4);
        }

        public void SetMaterials(Material[] materials)
        {
            _renderer.materials = materials;
        }

        public void SetMesh(IMeshData meshData, IChunklet chunklet)
        {
            // A chunklet hidden by Disable becomes active again when it receives new mesh data.
            if (!Obj.activeSelf)
            {
                Obj.SetActive(true);
                IsActive = true;
            }
            if (meshData == null)
            {
                throw new ArgumentNullException("meshData");
            }
            AtlasType atlasType;
            bool res = meshData.ToMesh(_filter.sharedMesh, _renderer, out atlasType);
            // When ToMesh reports failure, the chunklet is flagged through SetDirty and AtlasTypes
            // is left unchanged.
            if (res == false)
            {
                chunklet.SetDirty();
            }
            else
            {
                // A None result keeps the atlas type recorded earlier instead of clearing it.
                if (atlasType != AtlasType.None)
                {
                    AtlasTypes = atlasType;
                }
            }
            // Emptiness is read from the mesh after conversion, whichever branch ran.
            _isEmpty = _filter.sharedMesh.vertexCount == 0;
        }
    }
}
