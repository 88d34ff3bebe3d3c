/*
 * Fence post that grows arms toward connecting neighbours. CheckNeighborBlock decides whether a
 * neighbour connects. GetSize and the collision and cursor methods each query the four horizontal
 * neighbours through it, so the shape is recomputed from the map on every call rather than stored
 * in metadata. Textures are strips cut from a wood texture whose name is derived from the fence's
 * own name, while previews use the fence texture itself.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class FenceBlock : Block
    {
        private Rect _textureFence;
        private Rect _textureSideFence;
        private Rect _textureTopFence;
        private Rect _textureItem;

        public FenceBlock(byte id)
            : base(id, BlockMaterial.Fence)
        {
            IsCube = false;
            IsSolid = false;
        }

        /// <summary>
        /// The bare post is 0.25 by 1 by 0.25 and centred in its cell, so each arm spans 0.5 -
        /// 0.125 = 0.375 from the post to the cell edge.
        /// </summary>
        private static readonly Vector3 Size = new Vector3(0.25f, 1f, 0.25f);
        private static readonly Vector3 HalfSize = Size / 2;

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateFenceBuilder();
            Vertices = BlockBuilder.Vertices;
        }

        public override Vector3 GetSize(byte metaData, IMap map, Vector3i position)
        {
            Vector3 connections = Vector3.zero;
            // The angles 0, 90, 180 and 270 stand for Right, Back, Left and Forward. Each
            // connecting neighbour adds 0.375 on its axis: connections on both left and right give
            // a width of 0.25 + 0.75 = 1, while right alone gives 0.625.
            for (int i = 0; i < 360; i += 90)
            {
                Vector3i direction = Vector3i.Zero;
                switch (i)
                {
                    case 0:
                        direction = Vector3i.Right;
                        break;
                    case 90:
                        direction = Vector3i.Back;
                        break;
                    case 180:
                        direction = Vector3i.Left;
                        break;
                    case 270:
                        direction = Vector3i.Forward;
                        break;
                }
                Vector3i dirPosition = position + direction;
                if (CheckNeighborBlock(map, dirPosition))
                {
                    switch (i)
                    {
                        case 0:
                        case 180:
                            connections += new Vector3(0.5f - HalfSize.x, 0f, 0f);
                            break;
                        case 90:
                        case 270:
                            connections += new Vector3(0f, 0f, 0.5f - HalfSize.z);
                            break;
                    }
                }
            }
            return Size + connections;
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North,
            byte metaData = 0)
        {
            switch (face)
            {
                case CubeFace.Front:
                case CubeFace.Back:
                case CubeFace.Right:
                case CubeFace.Left:
                    return _textureFence;
                case CubeFace.Top:
                case CubeFace.Bottom:
                    return _textureTopFence;
                default:
                    return _textureFence;
            }
        }

        public Rect GetSideFace()
        {
            return _textureSideFence;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            // The wood texture name is the fence name with "fence" replaced by "wood", so
            // fence_oak becomes wood_oak. The post, side and top textures are scaled strips of
            // that texture.
            string woodTextureName = TextureName.Replace("fence", "wood");
            _textureFence = atlasResources.GetBlockTextureRect(woodTextureName).Scale(0.2f, 1f);
            _textureSideFence = atlasResources.GetBlockTextureRect(woodTextureName).Scale(0.2f, 0.4f);
            _textureTopFence = atlasResources.GetBlockTextureRect(woodTextureName).Scale(0.2f, 0.2f).Translate(1f, 1f);
            // The fence's own texture is kept only for GetPreviewFace.
            _textureItem = atlasResources.GetBlockTextureRect(TextureName);
        }

        public override Rect GetPreviewFace(CubeFace face, byte metaData = 0)
        {
            return _textureItem;
        }

        public override Vector3 GetCollisionSize(byte metaData, IMap map, Vector3i position)
        {
            Vector3 size = GetSize(metaData, map, position);
            // The collision box is 0.5 taller than the drawn fence, 1.5 in total.
            return size + new Vector3(0f, 0.5f, 0f);
        }

        public override Vector3 GetCollisionOffset(byte metaData, IMap map, Vector3i position)
        {
            // The offset starts at the post's corner, 0.375 on X and on Z. Each axis condition
            // holds whenever the left (or back) neighbour connects, and then that axis drops to 0
            // so the box begins at the cell edge.
            Vector3 offset = new Vector3(0.5f - HalfSize.x, 0f, 0.5f - HalfSize.z);
            if (CheckNeighborBlock(map, position + Vector3i.Right) && CheckNeighborBlock(map, position + Vector3i.Left) || CheckNeighborBlock(map, position + Vector3i.Left))
                offset -= new Vector3(0.5f - FenceBlock.HalfSize.x, 0f, 0f);
            if (CheckNeighborBlock(map, position + Vector3i.Forward) && CheckNeighborBlock(map, position + Vector3i.Back) || CheckNeighborBlock(map, position + Vector3i.Back))
                offset -= new Vector3(0f, 0f, 0.5f - FenceBlock.HalfSize.z);
            return offset;
        }

        public override Vector3 GetCursorOffset(byte metaData, IMap map, Vector3i position)
        {
            var offset = Vector3.zero;
            // Offsets are relative to the cell centre: each connecting side pushes the cursor
            // toward itself by 0.5 minus the half size. With right alone, the half size is 0.3125
            // and the offset is 0.1875; with right and left, the half size is 0.5 and the two
            // contributions are zero.
            Vector3 size = GetSize(metaData, map, position) / 2;
            if (CheckNeighborBlock(map, position + Vector3i.Right))
            {
                offset += new Vector3(0.5f - size.x, 0f, 0f);
            }
            if (CheckNeighborBlock(map, position + Vector3i.Left))
            {
                offset += new Vector3(size.x - 0.5f, 0f, 0f);
            }
            if (CheckNeighborBlock(map, position + Vector3i.Forward))
            {
                offset += new Vector3(0f, 0f, 0.5f - size.z);
            }
            if (CheckNeighborBlock(map, position + Vector3i.Back))
            {
                offset += new Vector3(0f, 0f, size.z - 0.5f);
            }
            return offset;
        }

        public override Vector3 GetCursorSize(byte metaData, IMap map, Vector3i position)
        {
            return GetSize(metaData, map, position) + Block.DefaultCursorSize;
        }

        public bool CheckNeighborBlock(IMap map, Vector3i position)
        {
            Block block = map.GetBlock(position.X, position.Y, position.Z);
            // Solid opaque blocks, fences and fence gates connect; stairs never connect, even when
            // solid and opaque. A fence is not solid, so links between fences rely on the category
            // test.
            return block != null && ((block.IsSolid && !block.IsTransparent) || block.ItemCategory == ItemCategory.Fence || block.ItemCategory == ItemCategory.FenceGate) && block.ItemCategory != ItemCategory.Stairs;
        }

        public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, byte initResult = 0)
        {
            // Bits 0 to 3 are forced on before the base test, so those four faces always draw and
            // only the remaining faces depend on neighbours.
            var visible = (byte)(initResult | 15);
            visible = base.GetVisibleFaces(blockData, worldPos, map, visible);
            return visible;
        }
    }
}
