/*
 * Defines an interactive fence gate block that is neither a cube nor solid. The low two metadata
 * bits hold its facing and bit 4 holds whether it is open. GetMetaData writes the facing bits at
 * placement, and GetDirection reads them back. GetSize, GetOffset, GetCursorSize and
 * GetCollisionSize all derive from that facing. Activation flips bit 4 and writes the block back
 * through the block process service, and while that bit is set the collision box is zero.
 * RegisterTexture fills the face rectangles from the wood tile, so it has to run before any face
 * lookup returns a useful rectangle.
 */
#region using

using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

#endregion

namespace Planet.Model.Map.Block.Data
{
    public class FenceGateBlock : Block
    {
        /// <summary>
        /// The material is always Fence whatever the caller wants, and the gate is flagged as
        /// non-cube and non-solid.
        /// </summary>
        public FenceGateBlock(byte id) : base(id, BlockMaterial.Fence)
        {
            IsCube = false;
            IsSolid = false;
        }

        private Rect _textureFenceGate;
        private Rect _textureSideFenceGate;
        private Rect _textureTopFenceGate;
        private Rect _textureItem;

        /// <summary>
        /// This is a thin slab: a full block along X and Y and one eighth of a block along Z.
        /// South- and north-facing gates use it.
        /// </summary>
        protected override Vector3 DefaultSize { get { return new Vector3(1f, 1f, 0.125f); } }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateFenceGateBuilder();
            Vertices = BlockBuilder.Vertices;
        }

        public override bool IsInteractive { get { return true; } }

        /// <summary>
        /// East and West facings swap X and Z so the slab runs along Z. For example, metadata 3
        /// maps to East and gives (0.125, 1, 1).
        /// </summary>
        public override Vector3 GetSize(byte metaData)
        {
            switch (GetDirection(metaData))
            {
                case CardinalDirections.East:
                case CardinalDirections.West:
                    return new Vector3(0.125f, 1f, 1f);
                default:
                    return DefaultSize;
            }
        }

        /// <summary>
        /// Only the low two bits count, so the open flag in bit 4 never changes the facing. This
        /// mapping is the inverse of the one in GetMetaData.
        /// </summary>
        public override CardinalDirections GetDirection(int direction)
        {
            switch (direction & 3)
            {
                case 0:
                    return CardinalDirections.South;
                case 2:
                    return CardinalDirections.North;
                case 1:
                    return CardinalDirections.West;
                case 3:
                    return CardinalDirections.East;
                default:
                    return CardinalDirections.North;
            }
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            switch (face)
            {
                case CubeFace.Front:
                case CubeFace.Back:
                case CubeFace.Right:
                case CubeFace.Left:
                    return _textureFenceGate;
                case CubeFace.Top:
                case CubeFace.Bottom:
                    return _textureTopFenceGate;
                default:
                    return _textureFenceGate;
            }
        }

        public Rect GetSideFace()
        { return _textureSideFenceGate; }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            // The gate faces reuse the wood tile, found by replacing fence_gate with wood in the
            // texture name. Only the item preview keeps the gate's own texture.
            var texture = TextureName.Replace("fence_gate", "wood");
            // Each face rectangle is a scaled part of the same wood tile, and the top one is also
            // translated.
            _textureFenceGate = atlasResources.GetBlockTextureRect(texture).Scale(0.2f, 0.75f);
            _textureSideFenceGate = atlasResources.GetBlockTextureRect(texture).Scale(0.2f, 0.3f);
            _textureTopFenceGate = atlasResources.GetBlockTextureRect(texture).Scale(0.2f, 0.2f).Translate(1f, 1f);
            _textureItem = atlasResources.GetBlockTextureRect(TextureName);
        }

        public override Rect GetPreviewFace(CubeFace face, byte metaData = 0)
        {
            return _textureItem;
        }

        /// <summary>
        /// Centres the slab in its cell on X and Z. A north-facing gate (z = 0.125) gives (0, 0,
        /// 0.4375), and an east-facing gate gives (0.4375, 0, 0).
        /// </summary>
        public override Vector3 GetOffset(byte metaData)
        {
            return new Vector3(0.5f - GetSize(metaData).x / 2, 0, (0.5f - GetSize(metaData).z / 2));
        }

        public override Vector3 GetCursorSize(byte metaData)
        { return GetSize(metaData) + DefaultCursorSize; }

        /// <summary>
        /// An open gate (bit 4 set) has no collision. A closed gate collides half a block taller
        /// than it looks, for example (1, 1.5, 0.125) when it faces north.
        /// </summary>
        public override Vector3 GetCollisionSize(byte metaData, IMap map, Vector3i position)
        { return (metaData & 4) == 4 ? Vector3.zero : GetSize(metaData) + new Vector3(0, 0.5f, 0); }

        /// <summary>
        /// Bits 0 to 3 are set in the value passed to the base check. Bit 5 is OR-ed in after the
        /// base returns, so it is set whatever the base computed.
        /// </summary>
        public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, byte initResult = 0)
        {
            byte result = (byte) (initResult | (1 << 0) | (1 << 1) | (1 << 2) | (1 << 3));

            result = base.GetVisibleFaces(blockData, worldPos, map, result);
            result |= (1 << 5);

            return result;
        }

        /// <summary>
        /// Flips bit 4 on the passed blockData, puts the same id with the new data back at the same
        /// position, and returns that position.
        /// </summary>
        public override Vector3i? OnBlockActivated(IMap map, IBlocksProcessService blocksProcessService,
            Vector3i position, BlockData blockData)
        {
            blockData.Data = (byte) (blockData.Data ^ 4);
            blocksProcessService.PutBlock(blockData.Id, blockData.Data, position, false);
            return position;
        }

        /// <summary>
        /// Maps the placement direction to the two facing bits, the inverse of GetDirection. Any
        /// direction other than the four cardinals leaves DataLo as the new BlockMetaData holds it.
        /// </summary>
        public override BlockMetaData GetMetaData(CardinalDirections direction, IMap map, Vector3i cursorPos)
        {
            var result = new BlockMetaData();

            switch (direction)
            {
                case CardinalDirections.East:
                    result.DataLo = 3;
                    break;

                case CardinalDirections.West:
                    result.DataLo = 1;
                    break;

                case CardinalDirections.South:
                    result.DataLo = 0;
                    break;

                case CardinalDirections.North:
                    result.DataLo = 2;
                    break;
            }

            return result;
        }
    }
}
