/*
 * Models a flowing fluid block. It picks its texture by whether a direction is given, works out a
 * horizontal flow direction and per-corner surface heights from neighbouring blocks, decides which
 * faces to draw, and emits lava particles. Metadata of 8 or more is handled as downward flow.
 * Metadata 0 is handled apart from levels 1 to 7 in both the direction and the height
 * calculations. GetFluidHeightCorrection relies on GetFluidHeightPercent for each column it
 * samples. GetVisibleFaces repeats the base fluid rule and adds one case for the top face.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Model.Particles;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class FlowingBlock : FluidBlock
    {
        public FlowingBlock(byte id, BlockMaterial blockMaterial) : base(id, blockMaterial)
        { }

        /// <summary>
        /// Water and blocks with an obstacle above give no particle. Otherwise a lava particle is
        /// placed half a block up, with X and Z each shifted by one of eleven steps from -0.5 to
        /// 0.5.
        /// </summary>
        public override ParticleProperty GetParticleProperty(IMap map, Vector3i pos)
        {
            if (IsWater) return null;

            BlockData blockHigh = map.GetBlockData(pos.X, pos.Y + 1, pos.Z);
            if (blockHigh.IsObstacle) return null;

            System.Random rnd = new System.Random();
            var particleCord = new Vector3(pos.X + rnd.Next(-5, 6) * .1f, pos.Y + 0.5f, pos.Z + rnd.Next(-5, 6) * .1f);
            return new ParticleProperty(particleCord, 0, ParticleType.Lava);
        }

        private Rect _flowingTexture;
        private Rect _sourceTexture;

        /// <summary>
        /// The source texture is used only when the direction is None. Any real direction,
        /// including the North default, gives the flowing texture.
        /// </summary>
        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            return dir == CardinalDirections.None ? _sourceTexture : _flowingTexture;
        }

        /// <summary>
        /// Metadata above 7 flows straight down. Otherwise the method sums the directions to
        /// neighbours with the same id. At metadata 0 it adds the direction of each neighbour with
        /// non-zero metadata. At other levels it subtracts the direction of each neighbour whose
        /// low three bits are below its own level. Each axis is then clamped to -1..1. Example:
        /// level 3 with a level-1 neighbour on +X gives offset (-1, 0), so the result is (-1, 0,
        /// 0).
        /// </summary>
        public Vector3i GetFlowingDirection(IMap map, Vector3i position, byte metaData = 0)
        {
            if (metaData > 7) return Vector3i.Down;

            Vector2i offset = Vector2i.Zero;
            for (var i = 0; i < Vector2i.AllDirections.Length; i++)
            {
                var block = map.GetBlockData(position + Vector2i.AllDirections[i]);
                if (block.Id != Id) continue;
                if (metaData == 0)
                {
                    if (block.Metadata != 0)
                        offset += Vector2i.AllDirections[i];
                }
                else
                {
                    if ((block.Metadata & 7) < metaData)
                        offset -= Vector2i.AllDirections[i];
                }
            }
            return new Vector3i(MathU.Clamp(offset.X, -1, 1), 0, MathU.Clamp(offset.Z, -1, 1));
        }

        /// <summary>
        /// Returns one value per top corner by averaging the four columns that touch that corner.
        /// Fluid directly above any of those columns sets the corner to 0 and discards the other
        /// samples. A fluid column adds its height percent. An open non-obstacle column adds 1. An
        /// obstacle adds nothing to either the height or the count.
        /// </summary>
        public Dictionary<Vector2i, float> GetFluidHeightCorrection(IMap map, Vector3i worldPos)
        {
            var corners = new Dictionary<Vector2i, float>
            {
                {Vector2i.LeftBack, 0},
                {Vector2i.LeftForward, 0},
                {Vector2i.RightForward, 0},
                {Vector2i.RightBack, 0}
            };

            var cornersKeys = new List<Vector2i>(corners.Keys);
            for (int i = 0; i < cornersKeys.Count; i++)
            {
                var corner = cornersKeys[i];
                // The corner point lies on the cell edge. With corner components of ±1, it lands
                // at the cell origin or at the origin plus 1 on each axis.
                var cornerPosition = new Vector3(worldPos.X + 0.5f + corner.X * 0.5f, worldPos.Y,
                    worldPos.Z + 0.5f + corner.Z * 0.5f);

                int count = 0;
                float height = 0f;
                for (int j = 0; j < 4; j++)
                {
                    // Bit 0 of j steps one back on X and bit 1 steps one back on Z. For a corner
                    // at (X+1, Z), the cells checked are (X+1, Z), (X, Z), (X+1, Z-1) and (X,
                    // Z-1).
                    int x = (int) cornerPosition.x - (j & 1);
                    int z = (int) cornerPosition.z - ((j >> 1) & 1);

                    var neighbourWaterData = map.GetBlockData(new Vector3i(x, (int) cornerPosition.y + 1, z));
                    if (neighbourWaterData.IsFluid)
                    {
                        count = 1;
                        height = 0;
                        break;
                    }

                    neighbourWaterData = map.GetBlockData(new Vector3i(x, (int) cornerPosition.y, z));
                    if (neighbourWaterData.IsFluid)
                    {
                        var data = neighbourWaterData.Metadata;
                        // A column with metadata 0 or 8 and above counts as eleven samples in
                        // total, so it outweighs the others in the average. A column of 8 or above
                        // adds 0 height per sample.
                        if (data >= 8 || data == 0)
                        {
                            height += GetFluidHeightPercent(data) * 10;
                            count += 10;
                        }

                        height += GetFluidHeightPercent(data);
                        count++;
                    }
                    else if (!neighbourWaterData.IsObstacle)
                    {
                        height++;
                        count++;
                    }
                }
                corners[corner] = height / count;
            }
            return corners;
        }

        /// <summary>
        /// Levels 0 to 7 map to (m + 1) / 9, for example 0 → 0.111 and 7 → 0.889. Metadata 8 and
        /// above gives 0.
        /// </summary>
        private float GetFluidHeightPercent(int metaData = 0)
        { return metaData >= 8 ? 0 : (metaData + 1) / 9f; }

        public override Rect GetPreviewFace(CubeFace face, byte metaData = 0)
        { return _sourceTexture; }

        /// <summary>
        /// Follows the base fluid rule and also shows the top face of fluid with metadata below 8
        /// when the block above is an obstacle. Bits already set in initResult are never rechecked.
        /// A neighbour with id 255 sets bit 7 rather than the face bit.
        /// </summary>
        public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, byte initResult = 0)
        {
            byte faces = initResult;

            Vector3i localPos = Chunk.ToLocalPosition(worldPos);
            Vector2i chunkPos = Chunk.ToChunkPosition(worldPos);
            var chunk = map.GetChunk(chunkPos);

            for (int i = 0; i < 6; i++)
            {
                byte flipBit = (byte) (1 << i);
                if (((faces & flipBit) == flipBit)) continue;

                BlockData near;
                Vector3i localDirection = localPos + Vector3i.Directions[i];

                if (localDirection.X >= 0 && localDirection.X < 16 &&
                    localDirection.Y >= 0 && localDirection.Y < Chunk.SIZE_Y &&
                    localDirection.Z >= 0 && localDirection.Z < 16)
                {
                    near = chunk.GetBlockData(localDirection);
                }
                else
                {
                    Vector3i direction = worldPos + Vector3i.Directions[i];
                    near = map.GetBlockData(direction.X, direction.Y, direction.Z);
                }

                if (near.Id == 255)
                {
                    faces |= (1 << 7);
                }
                //Фейс видим, если:
                // ( фэйс - жидкость
                //  && водоисточник
                //  && фэйс - верх
                //  && ближайший блок - препятствие и не прокрывает жидкость жтобы не было глюков с рендером )
                //  || ближайший блок - пустой
                //  || ближайший блок - прозрачен
                //  && блок не жидкость
                //  && рядом другая жидкость
                else if (near.Id == 0
                         || ((blockData.Metadata < 8
                              && near.IsObstacle
                              && Vector3i.Directions[i] == Vector3i.Up))
                         || (near.IsTransparentTexture && near.Id != blockData.Id && !IsTheSameFluid(near.Id)))
                {
                    faces |= flipBit;
                }
            }
            return faces;
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateFlowingBuilder();
            Vertices = BlockBuilder.Vertices;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            // The flowing texture is a fixed rectangle covering the whole 0..1 range, not a lookup
            // in the atlas.
            _flowingTexture = new Rect(0.0f / 16.0f, 0, 16.0f / 16.0f, 16.0f / 16.0f);
            _sourceTexture = atlasResources.GetBlockTextureRect(TextureName);
        }
    }
}
