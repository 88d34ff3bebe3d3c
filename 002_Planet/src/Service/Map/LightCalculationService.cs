/*
 * Relights the area around one changed block, for either block light or sky light, with
 * incremental flood fills. UpdateLight compares the saved level with a fresh value computed from
 * the neighbours. On a drop, AddPossibleInheritors clears the cells lit by the old value and
 * queues border cells that can light them again. On a rise, the cell is queued directly.
 * ProcessQueue then spreads increases outward, losing at least one level per block, and every
 * touched cell's chunklet is marked light dirty. LightCoef turns levels 0 to 15 into brightness
 * factors.
 */
using Planet.Enums;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Tools;
using Planet.Tools.Light;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Service.Map
{
    public class LightCalculationService : ILightCalculationService
    {
        // do not use a maxLight of 0!
        public const byte MaxLight = 15;
        public const byte MinLight = 0;
        public const float MinLightLevelFrom = 0.845f;
        public const float MinLightLevelStep = 0.007f;
        public const float MinLightLevelTo = 0.88f;
        public const byte SolidBlockLightLevel = 255;

        /// <summary>
        /// Static and changed in place by SetLightCoef, so the curve is shared by every instance
        /// and every caller.
        /// </summary>
        public static readonly float[] LightCoef =
            {0.175f, 0.23f, 0.285f, 0.34f, 0.395f, 0.45f, 0.505f, 0.56f, 0.615f, 0.67f, 0.725f, 0.78f, 0.835f, 0.89f, 0.945f, 1.0f};

        private IMap _map;
        private readonly int[] _queueData = new int[4991];

        private readonly LightCalculationQueue _preQueue;
        private readonly LightCalculationQueue _postQueue;

        public LightCalculationService()
        {
            // Both queues are built over the same _queueData array.
            _preQueue = new LightCalculationQueue(_queueData);
            _postQueue = new LightCalculationQueue(_queueData);
        }

        public void Initialize(IMap map)
        {
            _map = map;
        }

        /// <summary>
        /// The offset is taken relative to MaxLight and clamped: 0 gives index 15 and factor 1.0,
        /// -3 gives index 12 and 0.835, and anything below -15 gives index 0.
        /// </summary>
        public float GetLightIntensityByOffset(int lightLevelOffset)
        {
            var mapIndex = MathU.Clamp(MaxLight + lightLevelOffset, 0, LightCoef.Length - 1);
            return LightCoef[mapIndex];
        }

        public float GetLightIntensityByLightLevel(int lightLevel)
        {
            var mapIndex = MathU.Clamp(lightLevel, 0, LightCoef.Length - 1);
            return LightCoef[mapIndex];
        }

        /// <summary>
        /// Rebuilds the curve downward from the unchanged top entry, each level being the next
        /// higher one times the factor. With 0.9 and a top of 1.0, level 14 becomes 0.9 and level 0
        /// about 0.206. A later call replaces the whole curve.
        /// </summary>
        public void SetLightCoef(float darkAreaBrightness)
        {
            for(var i = LightCoef.Length - 2; i >= 0; --i)
            {
                LightCoef[i] = LightCoef[i+1]*darkAreaBrightness;
            }
        }

        public void UpdateLight(LightType lightType, int x, int y, int z)
        {
            PreFillQueue(lightType, x, y, z);
            // The pre-fill must run first, because ProcessQueue only drains what it and
            // AddPossibleInheritors put into the post queue.
            ProcessQueue(lightType, x, y, z);
        }

        private void PreFillQueue(LightType lightType, int x, int y, int z)
        {
            _preQueue.Init(x, y, z);
            _postQueue.Init(x, y, z);

            int oldLightValue = _map.GetSavedLight(lightType, x, y, z);
            int opacity = _map.GetBlockLightOpacity(x, y, z);
            int newLightValue = ComputeLightValue(lightType, x, y, z, opacity);

            // When the recomputed value equals the saved one, nothing is queued and no light is
            // written.
            if (newLightValue != oldLightValue)
            {
                _preQueue.Add(x, y, z, oldLightValue);
                if (newLightValue < oldLightValue)
                    AddPossibleInheritors(lightType);
                else
                    _postQueue.Add(x, y, z, 0);
            }
        }

        private void ProcessQueue(LightType lightType, int x, int y, int z)
        {
            while (_postQueue.Next())
            {
                int postX = _postQueue.GetX();
                int postY = _postQueue.GetY();
                int postZ = _postQueue.GetZ();

                var posPos = new Vector3i(postX, postY, postZ);
                var oldLightValue = _map.GetSavedLight(lightType, postX, postY, postZ);
                // Opacity is raised to at least 1, so light always loses a level per step and the
                // spread ends within 15 steps.
                var opacity = System.Math.Max(1, _map.GetBlockLightOpacity(postX, postY, postZ));
                var newLightValue = ComputeLightValue(lightType, postX, postY, postZ, opacity);

                var pos = new Vector3i(x, y, z);
                if (newLightValue != oldLightValue)
                    if (newLightValue != MaxLight || posPos.Equals(pos))
                    {
                        _map.SetLightValue(lightType, postX, postY, postZ, newLightValue);
                        SetLightDirty(postX, postY, postZ);
                        if (newLightValue > oldLightValue)
                            if (Vector3i.ManhattanDistance(posPos, pos) <= MaxLight)
                            {
                                for (var i = 0; i < Vector3i.Directions.Length; ++i)
                                {
                                    var newPos = posPos + Vector3i.Directions[i];
                                    var newOldLightValue = _map.GetSavedLight(lightType, newPos.X, newPos.Y, newPos.Z);
                                    var newOpacity = System.Math.Max(1, _map.GetBlockLightOpacity(newPos.X, newPos.Y, newPos.Z));
                                    // A neighbour is queued with its predicted value only if it is
                                    // currently darker than that prediction; its real value is
                                    // recomputed when it is dequeued.
                                    var newNewLightValue = newLightValue - newOpacity;
                                    if (newOldLightValue < newNewLightValue)
                                        _postQueue.Add(newPos.X, newPos.Y, newPos.Z, newNewLightValue);
                                }
                            }
                    }
            }
        }

        /// <summary>
        /// Each dequeued cell is set to 0. A neighbour whose light equals this cell's old light
        /// minus the neighbour's opacity is taken to be lit from here and is queued for clearing as
        /// well. For example, old 10 and opacity 1 queues a neighbour at 9. Any other lit neighbour
        /// is an independent source, and its light minus this cell's opacity becomes a candidate
        /// for relighting the cell.
        /// </summary>
        private void AddPossibleInheritors(LightType lightType)
        {
            while (_preQueue.Next())
            {
                int preX = _preQueue.GetX();
                int preY = _preQueue.GetY();
                int preZ = _preQueue.GetZ();

                var prePos = new Vector3i(preX, preY, preZ);
                int oldLightValue = _preQueue.GetLight();

                _map.SetLightValue(lightType, preX, preY, preZ, 0);
                SetLightDirty(preX, preY, preZ);

                var opacity = _map.GetBlockLightOpacity(preX, preY, preZ);
                var glowValue = lightType == LightType.Sky ? 0 : _map.GetBlockGlowValue(preX, preY, preZ);
                for (var i = 0; i < Vector3i.Directions.Length; ++i)
                {
                    var newPos = prePos + Vector3i.Directions[i];
                    bool notQueued = !_preQueue.Contains(newPos.X, newPos.Y, newPos.Z);
                    if (notQueued)
                    {
                        var newOldLightValue = _map.GetSavedLight(lightType, newPos.X, newPos.Y, newPos.Z);
                        if (newOldLightValue > 0)
                        {
                            var newOpacity = System.Math.Max(1, _map.GetBlockLightOpacity(newPos.X, newPos.Y, newPos.Z));
                            var newNewLightValue = oldLightValue - newOpacity;

                            if (newOldLightValue == newNewLightValue)
                            {
                                _preQueue.Add(newPos.X, newPos.Y, newPos.Z, newNewLightValue);
                            }
                            else
                                glowValue = System.Math.Max(newOldLightValue - opacity, glowValue);
                        }
                    }
                }
                // The strongest candidate, or the block's own glow for block light, puts the cell
                // into the post queue so ProcessQueue can relight it.
                if (glowValue > 0)
                    _postQueue.Add(preX, preY, preZ, glowValue);
            }
        }

        /// <summary>
        /// Sky light is MaxLight under open sky. Otherwise the result is the largest of the block's
        /// own glow (block light only) and each neighbour's level minus this block's opacity, with
        /// opacity at least 1. For example, opacity 0 and a neighbour at 12 give 11.
        /// </summary>
        private int ComputeLightValue(LightType lightType, int x, int y, int z, int opacity)
        {
            var pos = new Vector3i(x, y, z);
            if (lightType == LightType.Sky && CanBlockSeeTheSky(pos))
                return MaxLight;

            opacity = System.Math.Max(1, opacity);
            var glowValue = lightType == LightType.Sky ? 0 : _map.GetBlockGlowValue(x, y, z);

            for (var i = 0; i < Vector3i.Directions.Length; ++i)
            {
                var newPos = pos + Vector3i.Directions[i];
                var neighborLight = _map.GetSavedLight(lightType, newPos.X, newPos.Y, newPos.Z) - opacity;
                if (neighborLight > glowValue)
                    glowValue = neighborLight;
            }
            return glowValue;
        }

        public bool CanBlockSeeTheSky(Vector3i pos)
        {
            // The height map stores the first y above the topmost covering block, so any y at or
            // above it sees the sky.
            return GetHeightFromHeightMap(pos) <= pos.Y;
        }

        private short GetHeightFromHeightMap(Vector3i worldPos)
        {
            Vector2i chunkPos = Chunk.ToChunkPosition(worldPos);
            // Outside valid chunk positions the height is SIZE_Y, so the sky counts as visible
            // only at or above the top of the world.
            if (!_map.IsCorrectChunkPosition(chunkPos)) return Chunk.SIZE_Y;
            Vector3i localPos = Chunk.ToLocalPosition(worldPos);
            IChunk chunk = _map.GetChunk(chunkPos);
            return chunk.HeightMap[localPos.X][localPos.Z];
        }

        private void SetLightDirty(int blockX, int blockY, int blockZ)
        {
            IChunklet chunklet = _map.GetChunkletData(Chunklet.ToChunkletPosition(blockX, blockY, blockZ));
            chunklet.SetLightDirty();
        }
    }
}
