/*
 * A 3D sub-part of a chunk. It holds block counts, dirty and build status, near-player state and
 * its IChunkletGameObject. Events report dirty-state changes, builds together with their
 * DirtyStatus, and near-player changes with a Vector3i position.
 */
using System;
using Planet.Controller.Map;
using Planet.Enums;
using Planet.Tools.Map;
using Planet.View.Map;
using UnityEngine;

namespace Planet.Model.Map {
    public interface IChunklet {
        event Action<IChunklet> ChangeDirtyState;
        /// <summary>
        /// Reports the DirtyStatus together with the chunklet that was built.
        /// </summary>
        event Action<DirtyStatus, IChunklet> ChunkletBuild;
        event Action<Vector3i, bool> NearPlayerStateChanged;
        IChunkletGameObject ChunkletGo { get;  }
        DirtyStatus Dirty { get; }
        int EmptyBlocksCount { get; set; }
        bool HasBlockOnHeightMap { get; set; }
        bool IsBuilding { get; set; }
        bool IsDisposed { get; }
        bool IsEmpty { get; }
        bool IsMeshEmpty { get;}
        bool IsSolid { get; }
        bool IsStub { get; }
        bool NearPlayer { get; set; }
        Vector3i Position { get; }
        int SolidBlocksCount { get; set; }

        void CheckChunkletToBuild();
        void Disable();
        void Dispose();
        void Enable();
        void Hide();
        /// <summary>
        /// Attaches the game object after creation: IChunkletFactory builds a chunklet from
        /// position and chunk alone, and IChunkletGameObjectFactory needs the chunklet first.
        /// </summary>
        void SetChunkletGameObject(IChunkletGameObject chunkletGameObject);
        /// <summary>
        /// One of three dirty markers, along with SetLightDirty and SetPriorityDirty.
        /// </summary>
        void SetDirty();
        void SetLightDirty();
        void SetMaterials(Material[] materials);
        void SetPriorityDirty();
    }
}
