/*
 * Gives a block a horizontal facing that is stored in its metadata and turns its faces to match.
 * On placement, a cardinal direction becomes one of four metadata codes; blocks placed relative to
 * the player have the direction inverted first. GetDirection reads the code back, and
 * TransformFace maps each model face through a rotation table to the world side it ends up on.
 * GetVisibleFaces uses both steps: for each face it tests the neighbour in the rotated direction,
 * read from the chunk when inside it and from the map otherwise.
 */
using System;
using Planet.Enums;
using Planet.Model.Map.Block.Material;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class DirectionalBlock : Block
    {
        /// <summary>
        /// Metadata codes for the four facings, written by GetMetaData and decoded by GetDirection;
        /// any other stored value decodes as North.
        /// </summary>
        protected const int North = 0x02;
        protected const int South = 0x03;
        protected const int West = 0x04;
        protected const int East = 0x05;

        /// <summary>
        /// Matches the North fallback GetDirection uses for unrecognised codes.
        /// </summary>
        public const CardinalDirections DefaultDirection = CardinalDirections.North;

        public DirectionalBlock(byte id, BlockMaterial material) : base(id, material)
        {
        }

        /// <summary>
        /// Rows are indexed by the integer value of the side face and columns by the integer value
        /// of the facing direction. With only four rows, the lookup depends on every face other
        /// than top and bottom having a value from 0 to 3.
        /// </summary>
        private static readonly CubeFace[][] ConvertRotation = {
			new [] { CubeFace.Front, CubeFace.Back, CubeFace.Right, CubeFace.Left, CubeFace.Top, CubeFace.Bottom },
			new [] { CubeFace.Back, CubeFace.Front, CubeFace.Left, CubeFace.Right, CubeFace.Bottom, CubeFace.Top },
			new [] { CubeFace.Right, CubeFace.Left, CubeFace.Back, CubeFace.Front, CubeFace.Right, CubeFace.Right },
			new [] { CubeFace.Left, CubeFace.Right, CubeFace.Front, CubeFace.Back, CubeFace.Left, CubeFace.Left }
		};

        public override void InitBuilder(Builder.IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateDirectionalBlockBuilder();
            Vertices = BlockBuilder.Vertices;
        }

        public override CardinalDirections GetDirection(int direction)
        {
            switch (direction)
            {
                case North:
                    return CardinalDirections.North;
                case South:
                    return CardinalDirections.South;
                case West:
                    return CardinalDirections.West;
                case East:
                    return CardinalDirections.East;
                default:
                    return CardinalDirections.North;
            }
        }

        public override CubeFace TransformFace(CubeFace localFace, CardinalDirections dir)
        {
            // Top and bottom faces are never rotated around the vertical axis, and a Top facing
            // leaves every face unchanged.
            if (localFace == CubeFace.Top || localFace == CubeFace.Bottom || dir == Planet.Enums.CardinalDirections.Top) return localFace;

            return ConvertRotation[(int)localFace][(int)dir];
        }

        public override BlockMetaData GetMetaData(CardinalDirections direction, IMap map, Vector3i cursorPos)
        {
            var meta = new BlockMetaData();

            // For these blocks the stored facing is the inverse of the direction passed in, not
            // the direction itself.
            if (IsPlacedRelativePlayer())
            {
                direction = direction.Inverse();
            }

            // Directions other than the four cardinal ones leave DataLo as constructed.
            switch (direction)
            {
                case CardinalDirections.West:
                    meta.DataLo = West;
                    break;
                case CardinalDirections.East:
                    meta.DataLo = East;
                    break;
                case CardinalDirections.North:
                    meta.DataLo = North;
                    break;
                case CardinalDirections.South:
                    meta.DataLo = South;
                    break;
            }

            return meta;
        }

        public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, byte initResult = 0)
        {
            var visible = initResult;
            Vector3i localPos = Chunk.ToLocalPosition(worldPos);
            Vector2i chunkPos = Chunk.ToChunkPosition(worldPos);
            IChunk chunk = map.GetChunk(chunkPos);
            CardinalDirections dir = GetDirection(blockData.Metadata);

            // Bit i of the result belongs to the i-th face value. Bits already set in initResult
            // count as decided and are skipped.
            Array values = Enum.GetValues(typeof(CubeFace));
            for (int i = 0; i < values.Length; i++)
            {
                var dirBit = (byte)(1 << i);
                if ((visible & dirBit) == dirBit) continue;
                BlockData neighborData;
                // The neighbour is looked up along the rotated face, but the bit that gets set
                // belongs to the unrotated model face.
                var localFace = TransformFace((CubeFace)values.GetValue(i), dir);
                Vector3i neighborPos = localPos + Vector3i.Directions[(int)localFace];
                // Inside the 16 by SIZE_Y by 16 chunk the lookup stays local; past an edge the
                // neighbour is read from the map in world coordinates.
                if (neighborPos.X >= 0 && neighborPos.X < 16 &&
                    neighborPos.Y >= 0 && neighborPos.Y < Chunk.SIZE_Y &&
                    neighborPos.Z >= 0 && neighborPos.Z < 16)
                {
                    neighborData = chunk.GetBlockData(neighborPos);
                }
                else
                {
                    Vector3i globalPos = worldPos + Vector3i.Directions[(int)localFace];
                    neighborData = map.GetBlockData(globalPos.X, globalPos.Y, globalPos.Z);
                }

                // A neighbour with Id 255 sets bit 128 instead of a face bit and leaves that face
                // hidden.
                if (neighborData.Id == 255)
                {
                    visible |= 128;
                    continue;
                }
                // A face shows against air (Id 0). It also shows against a transparent-texture
                // block unless that block has the same id and metadata, so matching transparent
                // blocks hide their shared faces.
                if (neighborData.Id == 0 || (neighborData.IsTransparentTexture && (neighborData.Id != blockData.Id || neighborData.Metadata != blockData.Metadata)))
                {
                    visible |= dirBit;
                }
            }

            return visible;
        }
    }
}
