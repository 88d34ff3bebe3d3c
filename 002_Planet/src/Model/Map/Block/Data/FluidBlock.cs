/*
 * Base for fluid blocks. It sets light opacity 3, marks the block non-solid, and chooses which of
 * the six faces to draw by inspecting each neighbour. A face is drawn against an empty block (id
 * 0) or against a transparent-textured block that is not the same fluid. Ids 8 and 9 count as one
 * fluid, and ids 10 and 11 as another.
 */
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;

namespace Planet.Model.Map.Block.Data
{
    public abstract class FluidBlock : Block
    {
        protected FluidBlock(byte id, BlockMaterial blockMaterial) : base(id, blockMaterial)
        {
            LightOpacity = 3;
            IsSolid = false;
        }

        /// <summary>
        /// Bit i of the result is the face toward Vector3i.Directions[i]. Bits already set in
        /// initResult are kept and not rechecked. A neighbour with id 255 sets bit 7 and leaves
        /// that face bit clear.
        /// </summary>
        public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, byte initResult = 0)
        {
            byte faces = initResult;

            Vector3i localPos = Chunk.ToLocalPosition(worldPos);
            Vector2i chunkPos = Chunk.ToChunkPosition(worldPos);
            var chunk = map.GetChunk(chunkPos);

            for (var i = 0; i < 6; i++)
            {
                byte flipBit = (byte) (1 << i);
                if (((faces & flipBit) == flipBit)) continue;

                BlockData near;
                Vector3i localDirection = localPos + Vector3i.Directions[i];

                // Neighbours inside this chunk's 16 × SIZE_Y × 16 bounds are read from the chunk
                // fetched once above. Neighbours across a chunk edge or outside the height range
                // go through the map.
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
                else if (near.Id == 0
                         || ((near.IsTransparentTexture && near.Id != blockData.Id && !IsTheSameFluid(near.Id))))
                {
                    faces |= flipBit;
                }
            }
            return faces;
        }

        /// <summary>
        /// Matches by this block's own id: 8 and 9 match each other, and 10 and 11 match each
        /// other. Any other id never matches, not even itself.
        /// </summary>
        protected bool IsTheSameFluid(byte nearBlockId)
        {
            switch (Id)
            {   //Вода
                case 8:
                case 9:
                    return nearBlockId == 8 || nearBlockId == 9;
                //Лава
                case 10:
                case 11:
                    return nearBlockId == 10 || nearBlockId == 11;
                default:
                return false;
            }
        }
    }
}
