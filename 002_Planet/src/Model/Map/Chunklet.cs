using System;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View.Map;
using UnityEngine;
using Component = System.ComponentModel.Component;

namespace Planet.Model.Map
{
    public class Chunklet : IChunklet
    {
        public const byte SIZE_X_BITS = 4;
        public const byte SIZE_Y_BITS = 4;
        public const byte SIZE_Z_BITS = 4;
        public const byte SIZE_X = 1 << SIZE_X_BITS;
        public const byte SIZE_Y = 1 << SIZE_Y_BITS;
        public const byte SIZE_Z = 1 << SIZE_Z_BITS;
        public const int BLOCKS_COUNT = SIZE_X*SIZE_Y*SIZE_Z;

        private static readonly Vector3i MaxPositionVector = new Vector3i(SIZE_X - 1, SIZE_Y - 1, SIZE_Z - 1);

        public event Action<IChunklet> ChangeDirtyState;
        public event Action<DirtyStatus, IChunklet> ChunkletBuild;
        public event Action<Vector3i, bool> NearPlayerStateChanged;

        public IChunkletGameObject ChunkletGo { get; private set; }
        private DirtyStatus _dirty;
        private bool _nearPlayer;


        public Chunklet(Vector3i position)
        {
            SolidBlocksCount = 0;
            EmptyBlocksCount = BLOCKS_COUNT;
            Position = position;
            _dirty = DirtyStatus.None;
        }

        public Vector3i Position { get; protected set; }

        public int SolidBlocksCount { get; set; }
        public int EmptyBlocksCount { get; set; }
        public bool IsEmpty { get { return EmptyBlocksCount == BLOCKS_COUNT; } }
        public bool IsMeshEmpty { get { return ReferenceEquals(ChunkletGo, null) || ChunkletGo.IsEmpty; }}
        public bool NearPlayer
        {
            get { return _nearPlayer; }
            set
            {
                if (_nearPlayer != value)
                {
                    _nearPlayer = value;
                    OnNearPlayerStateChanged();
                }
            }
        }

        private void OnNearPlayerStateChanged()
        {
            if (NearPlayerStateChanged != null)
                NearPlayerStateChanged(Position, _nearPlayer);
        }

        public bool IsBuilding { get; set; }
        public bool HasBlockOnHeightMap { get; set; }
        public virtual bool IsSolid { get { return SolidBlocksCount == BLOCKS_COUNT; } }
        public virtual bool IsStub { get { return false; } }
        public bool IsDisposed { get; private set; }
        public DirtyStatus Dirty { get { return _dirty; } }

        public void SetMaterials(Material[] materials)
        {
            if (IsDisposed)
            {
                Logger.LogWarning(Logger.LogComponents.Map, "ChunkletGO " + Position + " was disposed");
                return;
            }

            if (!IsMeshEmpty)
            {
                ChunkletGo.SetMaterials(materials);
            }
        }

        public void SetDirty()
        {
            if (IsDisposed)
            {
                Logger.LogWarning(Logger.LogComponents.Map, "ChunkletGO " + Position + " was disposed");
                return;
            }
            
            if (!NearPlayer || _dirty == DirtyStatus.PriorityDirty) return;

            OnChangeDirtyState();
            _dirty = DirtyStatus.Dirty;
        }

        public void SetPriorityDirty()
        {
            if (IsDisposed)
            {
                Logger.LogWarning(Logger.LogComponents.Map, "ChunkletGO " + Position + " was disposed");
                return;
            }
            
            if (!NearPlayer || _dirty == DirtyStatus.PriorityDirty) return;

            OnChangeDirtyState();
            _dirty = DirtyStatus.PriorityDirty;
        }

        public void SetLightDirty()
        {
            if (IsDisposed)
            {
                Logger.LogWarning(Logger.LogComponents.Map, "ChunkletGO " + Position + " was disposed");
                return;
            }
            
            if (!ReferenceEquals(ChunkletGo, null) && ChunkletGo.IsActive && _dirty == DirtyStatus.None && NearPlayer)
            {
                OnChangeDirtyState();
                _dirty = DirtyStatus.LightDirty;
            }
        }

        public void CheckChunkletToBuild()
        {
            if (IsDisposed)
            {
                Logger.LogWarning(Logger.LogComponents.Map, "ChunkletGO " + Position + " was disposed");
                return;
            }

            if (_dirty == DirtyStatus.None || IsBuilding) return;
            switch (_dirty)
            {
                case DirtyStatus.PriorityDirty:
                case DirtyStatus.Dirty:
                    IsBuilding = true;
                    OnChunkletBuild(_dirty);
                    break;
                case DirtyStatus.LightDirty:
                    if (!ReferenceEquals(ChunkletGo, null) && ChunkletGo.IsActive)
                    {
                        IsBuilding = true;
                        OnChunkletBuild(DirtyStatus.LightDirty);
                    }
                    break;
            }
            _dirty = DirtyStatus.None;
        }

        private void OnChangeDirtyState()
        {
            var handler = ChangeDirtyState;
            if (handler != null) handler(this);
        }

        public void SetChunkletGameObject(IChunkletGameObject chunkletGameObject)
        {
            ChunkletGo = chunkletGameObject;
            IsBuilding = false;
        }

        public void Dispose()
        {
            if (IsDisposed) return;
            
            IsDisposed = true;

            if (!ReferenceEquals(ChunkletGo, null))
            {
                ChunkletGo.Destroy();
                ChunkletGo = null;
            }
        }

        public void Enable()
        {
            NearPlayer = true;
        }

        public void Disable()
        {
            if (IsDisposed)
            {
                Logger.LogWarning(Logger.LogComponents.Map, "ChunkletGO " + Position + " was disposed");
                return;
            }
                
            IsBuilding = false;
            if (!ReferenceEquals(ChunkletGo, null))
            {
                ChunkletGo.Disable();
            }
        }

        public void Hide()
        {
            NearPlayer = false;
            Disable();
        }

        private void OnChunkletBuild(DirtyStatus status)
        {
            if (ChunkletBuild != null)
                ChunkletBuild(status, this);
        }

        #region functions

        public static Vector3i ToChunkletPosition(Vector3i point)
        {
            return ToChunkletPosition(point.X, point.Y, point.Z);
        }

        public static Vector3i ToChunkletPosition(int pointX, int pointY, int pointZ)
        {
            var cx = pointX >> 4;
            var cy = pointY >> 4;
            var cz = pointZ >> 4;
            return new Vector3i(cx, cy, cz);
        }


        public static Vector3i ToLocalPosition(Vector3i point)
        {
            return ToLocalPosition(point.X, point.Y, point.Z);
        }

        public static Vector3i ToLocalPosition(int pointX, int pointY, int pointZ)
        {
            var lx = pointX & (SIZE_X - 1);
            var ly = pointY & (SIZE_Y - 1);
            var lz = pointZ & (SIZE_Z - 1);
            return new Vector3i(lx, ly, lz);
        }

        public static Vector3i ToWorldPosition(Vector3i chunkletPosition, Vector3i localPosition)
        {
            return new Vector3i((chunkletPosition.X << SIZE_X_BITS) + localPosition.X,
                (chunkletPosition.Y << SIZE_Y_BITS) + localPosition.Y,
                (chunkletPosition.Z << SIZE_Z_BITS) + localPosition.Z);
        }

        public static Bounds3i ToChunkletBounds(Vector3i chunkletPosition)
        {
            return new Bounds3i(ToWorldPosition(chunkletPosition, Vector3i.Zero),
                ToWorldPosition(chunkletPosition, MaxPositionVector));
        }

        #endregion
#if TEST_VERSION
        public long BindVersion { get; set; }
#endif
    }
}
