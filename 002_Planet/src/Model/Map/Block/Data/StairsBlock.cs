/*
 * Implements a stair block. The low two data bits give its facing, and bit 0x04 moves it to the
 * upper half of the cell. Collision and rendering both split the stair into parts. Part 0 is a
 * half-height slab, part 1 a full-height half block, and part 2 a quarter column. For collision,
 * part 2 is counted only when CheckNeighborBlock finds a crosswise stair at the same height.
 * GetCollisionOffset and GetSize turn part, data and neighbour results into boxes. GetVisibleFaces
 * culls faces for each part, and GetTopFace returns the matching half or quarter texture rects
 * that RegisterTexture prepares.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using System.Collections.Generic;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class StairsBlock : Block
    {
        public StairsBlock(byte id) : base(id, BlockMaterial.Stairs)
        {
            // Being non-cube and transparent matters to neighbours: SnowPlateBlock, for one,
            // refuses a stair as its support.
            IsCube = false;
            IsTransparent = true;
            IconLocalYScale = 0.5f;
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateStairsBlockBuilder();
            Vertices = BlockBuilder.Vertices;
        }

        /// <summary>
        /// Four rects cut from the same texture in RegisterTexture: full size, half height, half
        /// width and quarter. The half and quarter rects texture the partial faces.
        /// </summary>
        private Rect _texture;
        private Rect _textureScaleY;
        private Rect _textureScaleX;
        private Rect _textureScaleXY;

        public override void AddCollisionBoxesToList(IMap map, int x, int y, int z, AABB entityAABB, List<AABB> collisionList)
        {
            BlockData blockData = map.GetBlockData(x, y, z);
            Vector3i byDir;
            Vector3i contrByDir;
            byDir = new Vector3i();
            contrByDir = new Vector3i();

            Vector3i position = new Vector3i(x, y, z);
            // Sets byDir and contrByDir to opposite unit steps along the stair's axis. Facings 3
            // and 2 use the Forward/Back pair and facings 1 and 0 the Right/Left pair, with the
            // pair reversed between the two facings on each axis.
            switch (blockData.Data & 0x3)
            {
                case 0x3:
                    byDir = Vector3i.Forward;
                    contrByDir = Vector3i.Back;
                    break;
                case 0x1:
                    byDir = Vector3i.Right;
                    contrByDir = Vector3i.Left;
                    break;
                case 0x2:
                    byDir = Vector3i.Back;
                    contrByDir = Vector3i.Forward;
                    break;
                case 0x0:
                    byDir = Vector3i.Left;
                    contrByDir = Vector3i.Right;
                    break;
            }

            int isExternal = CheckNeighborBlock(map, position, position + byDir);
            int isInternal = CheckNeighborBlock(map, position, position + contrByDir);
            // Gives two boxes normally and three when the neighbour along byDir returns ±1.
            // Example: self data 3 (North) and a bottom-half neighbour with data 0 (West) gives
            // isExternal 1, so the loop builds parts 0, 1 and 2.
            for (int i = 0; i < 2 + MathU.Abs(isExternal); i++)
            {
                AABB tempCube = GetCollisionBoundingBox(blockData, x, y, z, map, i, isInternal, isExternal);

                // Each box comes from the AABB pool. It is added only when it overlaps the entity
                // and the block data counts as an obstacle.
                if (tempCube != null && entityAABB.IntersectWith(tempCube) && blockData.IsObstacle)
                {
                    collisionList.Add(tempCube);
                }
            }
        }

        /// <summary>
        /// Turns a part index into a world-space box: the part's local offset is added to the
        /// integer cell coordinates, and the local size is added on top of that offset.
        /// </summary>
        private AABB GetCollisionBoundingBox(BlockData blockData, int x, int y, int z, IMap map, int upperHalf, int isExternal, int isInternal)
        {
            Vector3 start = GetCollisionOffset(blockData.Data, upperHalf, isExternal, isInternal);
            Vector3 end = GetSize(blockData.Data, upperHalf, isExternal) + start;

            return AABB.AABBPool.GetAABB(x + start.x, y + start.y, z + start.z,
                x + end.x, y + end.y, z + end.z);
        }

        /// <summary>
        /// Part 0 is always a 1 × 0.5 × 1 slab. Part 2, or part 1 when the neighbour result passed
        /// in is non-zero, becomes a 0.5 × 1 × 0.5 quarter column. Otherwise part 1 is thin along Z
        /// for facings 2 and 3 and thin along X for facings 0 and 1.
        /// </summary>
        private Vector3 GetSize(byte metaData, int upperHalf, int isExternal)
        {
            if (upperHalf == 0)
            {
                return new Vector3(1, 0.5f, 1);
            }
            if (upperHalf == 2 || isExternal != 0)
            {
                return new Vector3(0.5f, 1, 0.5f);
            }

            switch (metaData & 0x3)
            {
                case 0x2:
                case 0x3:
                    return new Vector3(1, 1, 0.5f);
                case 0x0:
                case 0x1:
                    return new Vector3(0.5f, 1, 1);
            }

            // Not reached in practice, because the masked facing always matches one of the four
            // cases above.
            return new Vector3(1, 1, 0.5f);
        }

        private Vector3 GetCollisionOffset(byte metaData, int upperHalf, int isExternal, int isInternal)
        {
            // The upper-half flag lifts only part 0. Parts 1 and 2 keep a Y offset of 0 and a
            // height of 1, so they span the whole cell height either way.
            float halfHeight = (metaData & 0x04) == 0x04 ? 0.5f : 0;

            if (upperHalf == 0)
            {
                return new Vector3(0, halfHeight, 0);
            }
            
            // Worked example for data 3 with neighbour results 0: part 0 gives box
            // (0,0,0)–(1,0.5,1) and part 1 gives (0,0,0)–(1,1,0.5). If the neighbour result is 1
            // instead, part 1 shrinks to a quarter column shifted to X 0.5. A result of −1 leaves
            // it at X 0, because Max clamps negative shifts to 0.
            if (upperHalf == 1)
            {
                switch (metaData & 0x3)
                {
                    case 0x3:
                        return new Vector3(MathU.Max(0.5f * isExternal, 0), 0, 0);
                    case 0x0:
                        return new Vector3(0.5f, 0, MathU.Max(0.5f * -isExternal, 0));
                    case 0x2:
                        return new Vector3(MathU.Max(0.5f * isExternal, 0), 0, 0.5f);
                    case 0x1:
                        return new Vector3(0, 0, MathU.Max(0.5f * -isExternal, 0));
                }
            }
            else if (upperHalf == 2)
            {
                switch (metaData & 0x3)
                {
                    case 0x3:
                        return new Vector3(MathU.Max(0.5f * isInternal, 0), 0, 0.5f);
                    case 0x0:
                        return new Vector3(0, 0, MathU.Max(0.5f * -isInternal, 0));
                    case 0x2:
                        return new Vector3(MathU.Max(0.5f * isInternal, 0), 0, 0);
                    case 0x1:
                        return new Vector3(0.5f, 0, MathU.Max(0.5f * -isInternal, 0));
                }
            }

            // Returned for any part index other than 0, 1 or 2.
            return Vector3.zero;
        }

        /// <summary>
        /// The cursor covers one full cell plus the default cursor margin, whatever the metadata.
        /// </summary>
        public override Vector3 GetCursorSize(byte metaData)
        {
            return Vector3.one + DefaultCursorSize;
        }

        /// <summary>
        /// Generic face lookup: side faces get the half-height rect and top or bottom the full
        /// rect. GetTopFace gives the finer per-part choice.
        /// </summary>
        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            switch (face)
            {
                case CubeFace.Front:
                case CubeFace.Back:
                case CubeFace.Right:
                case CubeFace.Left:
                    return _textureScaleY;
                case CubeFace.Top:
                case CubeFace.Bottom:
                    return _texture;
                default:
                    return _texture;
            }
        }

        /// <summary>
        /// Used for per-part faces. When isScaleXY is set, the quarter rect is returned for any
        /// face. On top and bottom faces, facings 2 and 3 use the half-height rect and facings 0
        /// and 1 the half-width rect, which matches the half-block footprint GetSize gives part 1.
        /// </summary>
        public Rect GetTopFace(CubeFace face, BlockData blockData, bool isScaleXY = false)
        {
            if (isScaleXY)
            {
                return _textureScaleXY;
            }

            switch (face)
            {
                case CubeFace.Front:
                case CubeFace.Back:
                case CubeFace.Right:
                case CubeFace.Left:
                    return _textureScaleY;
                case CubeFace.Top:
                case CubeFace.Bottom:
                    switch (blockData.Data & 0x3)
                    {
                        case 0x3:
                        case 0x2:
                            return _textureScaleY;
                        case 0x1:
                        case 0x0:
                            return _textureScaleX;
                    }
                    break;
            }

            // Reached for faces outside the six listed, which fall back to the half-height rect.
            return _textureScaleY;
        }

        /// <summary>
        /// All four rects come from the same TextureName. The Scale factors (1, 0.5), (0.5, 1) and
        /// (0.5, 0.5) give half height, half width and quarter.
        /// </summary>
        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            _texture = atlasResources.GetBlockTextureRect(TextureName);
            _textureScaleY = atlasResources.GetBlockTextureRect(TextureName).Scale(1, 0.5f);
            _textureScaleX = atlasResources.GetBlockTextureRect(TextureName).Scale(0.5f, 1);
            _textureScaleXY = atlasResources.GetBlockTextureRect(TextureName).Scale(0.5f, 0.5f);
        }

        /// <summary>
        /// Decodes the low two bits: 0 is West, 1 East, 2 South and 3 North. The closing North
        /// return is never reached, because the masked value always matches a case.
        /// </summary>
        public override CardinalDirections GetDirection(int direction)
        {
            switch (direction & 0x3)
            {
                case 0x2:
                    return CardinalDirections.South;
                case 0x3:
                    return CardinalDirections.North;
                case 0x1:
                    return CardinalDirections.East;
                case 0x0:
                    return CardinalDirections.West;
            }
            return CardinalDirections.North;
        }

        /// <summary>
        /// Builds a bitmask for one render part. Bit 1 &lt;&lt; i is set when the face toward
        /// Vector3i.Directions[i] should be drawn, and bit 0x80 is set when a neighbour's id is
        /// 0xff. The byDir/contrByDir and neighbour checks repeat those in AddCollisionBoxesToList,
        /// so faces and boxes follow the same part split.
        /// </summary>
        public byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, int part)
        {
            Vector3i byDir;
            Vector3i contrByDir;

            byDir = new Vector3i();
            contrByDir = new Vector3i();
            switch (blockData.Data & 0x3)
            {
                case 0x3:
                    byDir = Vector3i.Forward;
                    contrByDir = Vector3i.Back;
                    break;
                case 0x1:
                    byDir = Vector3i.Right;
                    contrByDir = Vector3i.Left;
                    break;
                case 0x2:
                    byDir = Vector3i.Back;
                    contrByDir = Vector3i.Forward;
                    break;
                case 0x0:
                    byDir = Vector3i.Left;
                    contrByDir = Vector3i.Right;
                    break;
            }

            byte flags = 0;

            // halfHeight is 1 for an upper-half stair. It chooses which of direction indices 4 and
            // 5 each part treats as a face to cull.
            int halfHeight = (blockData.Data & 0x04) == 0x04 ? 1 : 0;

            Vector3i localPos = Chunk.ToLocalPosition(worldPos);
            Vector2i chunkPos = Chunk.ToChunkPosition(worldPos);
            IChunk chunk = map.GetChunk(chunkPos);

            int isExternal = CheckNeighborBlock(map, worldPos, worldPos + byDir);
            int isInternal = CheckNeighborBlock(map, worldPos, worldPos + contrByDir);

            // смотрим по направлени€м...
            for (int i = 0; i < Vector3i.Directions.Length; i++)
            {
                bool isTransparent = false;
                byte flag = (byte) (1 << i);

                // проверка, мы проверили эту грань?
                if ((flags & flag) == flag)
                {
                    continue;
                }

                BlockData neighbourBlockData;

                Vector3i checkPos = localPos + Vector3i.Directions[i];

                // If the neighbouring cell is inside the same chunk, it is read from that chunk
                // directly. Otherwise it is fetched from the map by world position.
                if (checkPos.X >= 0 && checkPos.X < Chunk.SIZE_X &&
                    checkPos.Y >= 0 && checkPos.Y < Chunk.SIZE_Y &&
                    checkPos.Z >= 0 && checkPos.Z < Chunk.SIZE_Z)
                {
                    neighbourBlockData = chunk.GetBlockData(checkPos);
                }
                else
                {
                    Vector3i p = worldPos + Vector3i.Directions[i];

                    neighbourBlockData = map.GetBlockData(p.X, p.Y, p.Z);
                }

                Block neighbourBlock = map.GetBlock(neighbourBlockData.Id);

                // A neighbour with id 0xff sets bit 0x80 and never sets the face bit for that
                // direction.
                if (neighbourBlockData.Id == 0xff)
                {
                    flags |= 0x80;

                    continue;
                }

                // Counts as see-through when the neighbour is id 0, or transparent with a
                // different id. A transparent neighbour with the same id, such as another stair of
                // this type, is treated as opaque.
                if (neighbourBlockData.Id == 0x00 || 
                    (neighbourBlockData.IsTransparent && neighbourBlockData.Id != blockData.Id))
                {
                    isTransparent = true;
                }

                // очищаем необходимые грани
                if (part > 0 && i == 5 - halfHeight)
                {
                    continue;
                }

                // Against an opaque block that is not a stair, part 0 keeps only index 4 or 5 (the
                // one that is not 5 − halfHeight), while parts 1 and 2 drop index 4 + halfHeight.
                // Each facing then always drops one horizontal index (data 3 drops 1, 1 drops 3, 2
                // drops 0, 0 drops 2). Side faces are dropped by the sign of isInternal for parts
                // 0 and 1 and of isExternal for part 2. Example: data 3, part 1, i = 2 and
                // isInternal 0 is culled, but with isInternal −1 that face stays.
                if (!isTransparent && neighbourBlock.Material != BlockMaterial.Stairs)
                {
                    // куб по центру блока
                    if (part == 0 && i != 4 && i != 5)
                    {
                        continue;
                    }
                    if (part == 0 && i == 5 - halfHeight)
                    {
                        continue;
                    }
                    if (part > 0 && i == 4 + halfHeight)
                    {
                        continue;
                    }

                    switch (blockData.Data & 0x3)
                    {
                        case 0x3:
                            if (i == 1)
                            {
                                continue;
                            }
                            if (i == 2 && isInternal >= 0 && part < 2)
                            {
                                continue;
                            }
                            if (i == 3 && isInternal <= 0 && part < 2)
                            {
                                continue;
                            }
                            if (i == 2 && isExternal >= 0 && part == 2)
                            {
                                continue;
                            }
                            if (i == 3 && isExternal <= 0 && part == 2)
                            {
                                continue;
                            }
                            break;
                        case 0x1:
                            if (i == 3)
                            {
                                continue;
                            }
                            if (i == 0 && isInternal <= 0 && part < 2)
                            {
                                continue;
                            }
                            if (i == 1 && isInternal >= 0 && part < 2)
                            {
                                continue;
                            }
                            if (i == 0 && isExternal <= 0 && part == 2)
                            {
                                continue;
                            }
                            if (i == 1 && isExternal >= 0 && part == 2)
                            {
                                continue;
                            }
                            break;
                        case 0x2:
                            if (i == 0)
                            {
                                continue;
                            }
                            if (i == 2 && isInternal >= 0 && part < 2)
                            {
                                continue;
                            }
                            if (i == 3 && isInternal <= 0 && part < 2)

                            {
                                continue;
                            }
                            if (i == 2 && isExternal >= 0 && part == 2)
                            {
                                continue;
                            }
                            if (i == 3 && isExternal <= 0 && part == 2)
                            {
                                continue;
                            }
                            break;
                        case 0x0:
                            if (i == 2)
                            {
                                continue;
                            }
                            if (i == 0 && isInternal <= 0 && part < 2)
                            {
                                continue;
                            }
                            if (i == 1 && isInternal >= 0 && part < 2)
                            {
                                continue;
                            }
                            if (i == 0 && isExternal <= 0 && part == 2)
                            {
                                continue;
                            }
                            if (i == 1 && isExternal >= 0 && part == 2)
                            {
                                continue;
                            }
                            break;
                    }
                }
                else if (!isTransparent)
                {
                    switch (blockData.Data & 0x3)
                    {
                        case 0x3:
                            if ((i == 0 || i == 1) && part == 2)
                            {
                                continue;
                            }
                            break;
                        case 0x1:
                            if ((i == 2 || i == 3) && part == 2)
                            {
                                continue;
                            }
                            break;
                        case 0x2:
                            if ((i == 0 || i == 1) && part == 2)
                            {
                                continue;
                            }
                            break;
                        case 0x0:
                            if ((i == 2 || i == 3) && part == 2)
                            {
                                continue;
                            }
                            break;
                    }
                }

                // Reached only by faces that survived every culling rule.
                flags |= flag;
            }

            return flags;
        }

        /// <summary>
        /// Returns 0 unless the other cell holds a stair material in the same half. A bottom stair
        /// beside a top stair always gives 0, and so do two stairs on the same axis. Otherwise a
        /// North/South self gives −1 for an East neighbour and 1 for West, and an East/West self
        /// gives 1 for North and −1 for South. Example: self data 2 (South), other data 1 (East),
        /// both bottom, gives −1.
        /// </summary>
        public int CheckNeighborBlock(IMap map, Vector3i selfPosition, Vector3i otherPosition)
        {
            Block block = map.GetBlock(otherPosition.X, otherPosition.Y, otherPosition.Z);

            if (block != null && block.Material == BlockMaterial.Stairs)
            {
                BlockData otherBlockData = map.GetBlockData(otherPosition.X, otherPosition.Y, otherPosition.Z);

                CardinalDirections otherDirection = GetDirection(otherBlockData.Data);

                BlockData selfBlockData = map.GetBlockData(selfPosition.X, selfPosition.Y, selfPosition.Z);

                CardinalDirections selfDirection = GetDirection(selfBlockData.Data);

                bool isTop =  (selfBlockData.Data & 0x04) == 0x04;
                bool isOtherTop =  (otherBlockData.Data & 0x04) == 0x04;

                if ((!isTop && isOtherTop) || (isTop && !isOtherTop))
                {
                    return 0;
                }

                switch (selfDirection)
                {
                    case CardinalDirections.North:
                    case CardinalDirections.South:

                        switch (otherDirection)
                        {
                            case CardinalDirections.North:
                            case CardinalDirections.South:
                                return 0;
                            case CardinalDirections.East:
                                return -1;
                            case CardinalDirections.West:
                                return 1;
                            default:
                                break;
                        }

                        break;
                    case CardinalDirections.East:
                    case CardinalDirections.West:

                        switch (otherDirection)
                        {
                            case CardinalDirections.North:
                                return 1;
                            case CardinalDirections.South:
                                return -1;
                            case CardinalDirections.East:
                            case CardinalDirections.West:
                                return 0;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }

            return 0;
        }

        public override Vector3 BaseBuildToolOffset
        {
            get
            {
                // Lifts the build tool's base offset half a block up.
                return new Vector3(0, 0.5f, 0);
            }
        }

        /// <summary>
        /// Horizontal directions store low bits that GetDirection reads back as the opposite
        /// direction: East gives 0, read as West, and South gives 3, read as North. Bottom only ORs
        /// in 0x04 and sets no low bits itself. Any other direction returns the metadata as
        /// constructed.
        /// </summary>
        public override BlockMetaData GetMetaData(CardinalDirections direction, IMap map, Vector3i cursorPos)
        {
            var metaData = new BlockMetaData();

            switch (direction)
            {
                case CardinalDirections.East:
                    metaData.DataLo = 0;
                    break;
                case CardinalDirections.West:
                    metaData.DataLo = 1;
                    break;
                case CardinalDirections.South:
                    metaData.DataLo = 3;
                    break;
                case CardinalDirections.North:
                    metaData.DataLo = 2;
                    break;
                case CardinalDirections.Bottom:
                    metaData.DataLo |= 0x04;
                    break;
            }

            return metaData;
        }
    }
}
