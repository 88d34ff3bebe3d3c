/*
 * Models pane-like blocks that link to those of their four horizontal neighbours that are solid or
 * share their id. Collision, cursor and visible faces are all shaped from those links. Each method
 * rebuilds a CrossPaneNeighbor from CheckNeighborBlock results, passed in the order Forward, Back,
 * Left, Right, and reads its North, South, West and East values as 0 or 1 together with
 * NeighborsCount. Collision is split into at most two boxes, an arm along x and an arm along z,
 * each built from a size and an offset that follow the same neighbour cases. The public
 * GetCollisionOffset and GetSize instead describe one box enclosing all arms, which the cursor
 * methods also use.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    [Serializable]
    public abstract class CrossPaneBlock : Block
    {
        /// <summary>
        /// Pane thickness. The value 0.4375 used below is (1 - 0.125) / 2, which centres the pane,
        /// and 0.5625 = 0.4375 + 0.125 is an arm reaching from one edge across the centre strip.
        /// </summary>
        public const float ThicknessBlock = 0.125f;

        protected CrossPaneBlock(byte id, BlockMaterial material) : base(id, material)
        {
            IsCube = false;
            IsSolid = false;
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateCrossPaneBuilder();
            // Taken from the builder just created, so this line must follow the assignment above.
            Vertices = BlockBuilder.Vertices;
        }

        public override Vector3 BaseBuildToolOffset
        {
            get
            {
                // The build tool is shifted half a unit on x.
                return new Vector3(0.5f, 0.0f, 0.0f);
            }
        }

        public override void AddCollisionBoxesToList(IMap map, int x, int y, int z, AABB entityAABB, List<AABB> collisionList)
        {
            var data = map.GetBlockData(x, y, z);
            var position = new Vector3i(x, y, z);
            // Counts collision boxes, not neighbours: two by default, an x arm and a z arm.
            var neighborsCount = 2;
            CrossPaneNeighbor neighbor = new CrossPaneNeighbor(
                    CheckNeighborBlock(map, position + Vector3i.Forward),
                    CheckNeighborBlock(map, position + Vector3i.Back),
                    CheckNeighborBlock(map, position + Vector3i.Left),
                    CheckNeighborBlock(map, position + Vector3i.Right));

            // A single link or a straight run (West with East, or North with South) fits in one
            // box. Corners, T shapes, crosses and an unlinked pane need two.
            if (neighbor.NeighborsCount == 1 || (neighbor.NeighborsCount == 2 && ((neighbor.IsWest && neighbor.IsEast) || (neighbor.IsNorth && neighbor.IsSouth))))
            {
                neighborsCount = 1;
            }

            for (var part = 0; part < neighborsCount; part++)
            {
                var entityAABB2 = GetCollisionBoundingBox(x, y, z, part, neighbor);

                // A box is added only when it touches the entity's box and the block data marks
                // the block as an obstacle.
                if (entityAABB2 != null && entityAABB.IntersectWith(entityAABB2))
                {
                    if (data.IsObstacle)
                        collisionList.Add(entityAABB2);
                }
            }
        }

        private AABB GetCollisionBoundingBox(int x, int y, int z, int part, CrossPaneNeighbor neighbor)
        {
            // The box runs from block position plus offset to block position plus offset plus
            // size. With a single North link, offset (0.4375, 0, 0.4375) and size (0.125, 1,
            // 0.5625) give x 0.4375..0.5625 and z 0.4375..1.
            var offset = GetCollisionOffset(part, neighbor);
            var size = GetCollisionSize(part, neighbor) + offset;
            return AABB.AABBPool.GetAABB(x + offset.x, y + offset.y, z + offset.z, x + size.x, y + size.y, z + size.z);
        }

        private Vector3 GetCollisionSize(int part, CrossPaneNeighbor neighbor)
        {
            // Each size pairs with the private GetCollisionOffset for the same part; any case that
            // is not matched falls through to a full unit cube.
            switch (neighbor.NeighborsCount)
            {
                case 1:
                    // With one link, the arm is 0.5625 long along z for North or South, and along
                    // x for West or East.
                    if (neighbor.IsNorth || neighbor.IsSouth)
                    {
                        return new Vector3(ThicknessBlock, 1.0f, 0.5625f);
                    }

                    if (neighbor.IsWest || neighbor.IsEast)
                    {
                        return new Vector3(0.5625f, 1.0f, ThicknessBlock);
                    }

                    break;
                case 2:
                    // Two links in a straight line give one full-length slab. Otherwise part 0 is
                    // the x arm and part 1 is the z arm of the corner.
                    if (neighbor.North + neighbor.South == 2)
                    {
                        return new Vector3(ThicknessBlock, 1.0f, 1.0f);
                    }

                    if (neighbor.West + neighbor.East == 2)
                    {
                        return new Vector3(1.0f, 1.0f, ThicknessBlock);
                    }

                    switch (part)
                    {
                        case 0:
                            return new Vector3(0.5625f, 1.0f, ThicknessBlock);
                        case 1:
                            return new Vector3(ThicknessBlock, 1, 0.5625f);
                    }

                    break;

                case 3:
                    // With three links, the axis whose ends are both linked gets a full-length
                    // slab and the other axis gets a half arm. So part 0 is half-length on x when
                    // North and South are both set, and full-length otherwise.
                    switch (part)
                    {
                        case 0:
                            if (neighbor.IsNorth && neighbor.IsSouth)
                            {
                                if (!neighbor.IsWest || !neighbor.IsEast)
                                {
                                    return new Vector3(0.5625f, 1f, ThicknessBlock);
                                }
                            }
                            else
                            {
                                return new Vector3(1f, 1f, ThicknessBlock);
                            }
                            break;
                        case 1:
                            if (neighbor.IsNorth && neighbor.IsSouth)
                            {
                                if (!neighbor.IsWest || !neighbor.IsEast)
                                {
                                    return new Vector3(ThicknessBlock, 1.0f, 1.0f);
                                }
                            }
                            else
                            {
                                return new Vector3(ThicknessBlock, 1.0f, 0.5625f);
                            }
                            break;
                    }

                    break;
                // With no links or with all four, there is a full-length slab on each axis,
                // forming a cross.
                case 0:
                    switch (part)
                    {
                        case 0:
                            return new Vector3(1f, 1f, ThicknessBlock);
                        case 1:
                            return new Vector3(ThicknessBlock, 1, 1);
                    }
                    break;
                case 4:
                    switch (part)
                    {
                        case 0:
                            return new Vector3(1f, 1f, ThicknessBlock);
                        case 1:
                            return new Vector3(ThicknessBlock, 1, 1);
                    }

                    break;
            }
            // Reached for part numbers other than 0 and 1, or for flag combinations that none of
            // the cases match.
            return Vector3.one;
        }

        /// <summary>
        /// Gives the corner of the single box sized by GetSize; metaData is not used. With North
        /// and West linked, GetSize is (0.5, 1, 0.5) and this returns (0, 0, 0.5), so the box
        /// covers x 0..0.5 and z 0.5..1.
        /// </summary>
        public override Vector3 GetCollisionOffset(byte metaData, IMap map, Vector3i position)
        {
            var neighbor = new CrossPaneNeighbor(
                    CheckNeighborBlock(map, position + Vector3i.Forward),
                    CheckNeighborBlock(map, position + Vector3i.Back),
                    CheckNeighborBlock(map, position + Vector3i.Left),
                    CheckNeighborBlock(map, position + Vector3i.Right));

            switch (neighbor.NeighborsCount)
            {
                case 1:
                    if (neighbor.IsNorth)
                    {
                        // For a lone North link, GetSize is (0.125, 1, 0.5), so the box spans x
                        // 0.4375..0.5625 and z 0.5..1.
                        return new Vector3(0.4375f, 0.0f, 0.5f);
                    }
                    if (neighbor.IsSouth)
                    {
                        return new Vector3(0.4375f, 0.0f, 0.0f);
                    }
                    if (neighbor.IsWest)
                    {
                        return new Vector3(0.0f, 0.0f, 0.4375f);
                    }
                    if (neighbor.IsEast)
                    {
                        return new Vector3(0.5f, 0.0f, 0.4375f);
                    }
                    break;
                case 2:
                    if (neighbor.North + neighbor.South == 2)
                    {
                        return new Vector3(0.4375f, 0.0f, 0.0f);
                    }
                    if (neighbor.West + neighbor.East == 2)
                    {
                        return new Vector3(0.0f, 0.0f, 0.4375f);
                    }
                    if (neighbor.North + neighbor.West == 2)
                    {
                        return new Vector3(0.0f, 0.0f, 0.5f);
                    }
                    if (neighbor.West + neighbor.South == 2)
                    {
                        return new Vector3(0.0f, 0.0f, 0.0f);
                    }
                    if (neighbor.South + neighbor.East == 2)
                    {
                        return new Vector3(0.5f, 0.0f, 0.0f);
                    }
                    if (neighbor.East + neighbor.North == 2)
                    {
                        return new Vector3(0.5f, 0.0f, 0.5f);
                    }
                    break;
                case 3:
                    // With three links, a missing South moves the box to z 0.5 and a missing West
                    // moves it to x 0.5. A missing North or East keeps the zero offset.
                    if (!neighbor.IsSouth)
                    {
                        return new Vector3(0.0f, 0.0f, 0.5f);
                    }
                    if (!neighbor.IsWest)
                    {
                        return new Vector3(0.5f, 0.0f, 0.0f);
                    }
                    break;
            }

            // No links, four links and unmatched cases start at the block corner, which matches
            // the full unit size GetSize gives when there are no links.
            return Vector3.zero;
        }

        /// <summary>
        /// Gives the corner of one collision part, and is used together with GetCollisionSize for
        /// the same part.
        /// </summary>
        private Vector3 GetCollisionOffset(int part, CrossPaneNeighbor neighbor)
        {
            switch (neighbor.NeighborsCount)
            {
                case 1:
                    if (neighbor.IsNorth)
                    {
                        return new Vector3(0.4375f, 0.0f, 0.4375f);
                    }
                    if (neighbor.IsSouth)
                    {
                        return new Vector3(0.4375f, 0.0f, 0.0f);
                    }
                    if (neighbor.IsWest)
                    {
                        return new Vector3(0.0f, 0.0f, 0.4375f);
                    }
                    if (neighbor.IsEast)
                    {
                        // A lone East link starts at x 0.4375 so the 0.5625 arm reaches x 1, while
                        // a lone West link starts at 0 and stops at 0.5625.
                        return new Vector3(0.4375f, 0.0f, 0.4375f);
                    }
                    break;
                case 2:
                    if (neighbor.North + neighbor.South == 2)
                    {
                        return new Vector3(0.4375f, 0.0f, 0.0f);
                    }
                    if (neighbor.West + neighbor.East == 2)
                    {
                        return new Vector3(0.0f, 0.0f, 0.4375f);
                    }
                    // For a corner, part 0 (the x arm) starts at x 0 when West is linked and at
                    // 0.4375 when East is. Part 1 (the z arm) starts at z 0.4375 when North is
                    // linked and at 0 when South is.
                    switch (part)
                    {
                        case 0:
                            if (neighbor.North + neighbor.West == 2 ||
                                neighbor.West + neighbor.South == 2)
                            {
                                return new Vector3(0.0f, 0.0f, 0.4375f);
                            }
                            else if (neighbor.South + neighbor.East == 2 ||
                                neighbor.East + neighbor.North == 2)
                            {
                                return new Vector3(0.4375f, 0.0f, 0.4375f);
                            }
                            break;
                        case 1:
                            if (neighbor.North + neighbor.West == 2 || 
                                neighbor.North + neighbor.East == 2)
                            {
                                return new Vector3(0.4375f, 0.0f, 0.4375f);
                            }
                            else if (neighbor.West + neighbor.South == 2 ||
                                neighbor.South + neighbor.East == 2)
                            {
                                return new Vector3(0.4375f, 0.0f, 0.0f);
                            }
                            break;
                    }
                    break;
                case 3:
                    switch (part)
                    {
                        case 0:
                            if (neighbor.IsNorth && neighbor.IsSouth)
                            {
                                // East acts as a switch here. With North, South and East linked,
                                // the half arm starts at x 0.4375 and reaches x 1; with West
                                // instead of East, it starts at 0.
                                return new Vector3(0.4375f * neighbor.East, 0f, 0.4375f);
                            }
                            else
                            {
                                return new Vector3(0f, 0f, 0.4375f);
                            }
                        case 1:
                            if (neighbor.IsWest && neighbor.IsEast)
                            {
                                // In the same way, North picks whether the half z arm starts at z
                                // 0.4375 or at 0.
                                return new Vector3(0.4375f, 0.0f, 0.4375f * neighbor.North);
                            }
                            else
                            {
                                return new Vector3(0.4375f, 0.0f, 0.0f);
                            }
                    }
                    break;
                case 0:
                    switch (part)
                    {
                        case 0:
                            return new Vector3(0f, 0f, 0.4375f);
                        case 1:
                            return new Vector3(0.4375f, 0.0f, 0.0f);
                    }
                    break;
                case 4:
                    switch (part)
                    {
                        case 0:
                            return new Vector3(0f, 0f, 0.4375f);
                        case 1:
                            return new Vector3(0.4375f, 0.0f, 0.0f);
                    }

                    break;
            }

            return Vector3.zero;
        }

        public override Vector3 GetCursorOffset(byte metaData, IMap map, Vector3i position)
        {
            var neighbour = new CrossPaneNeighbor(
                    CheckNeighborBlock(map, position + Vector3i.Forward),
                    CheckNeighborBlock(map, position + Vector3i.Back),
                    CheckNeighborBlock(map, position + Vector3i.Left),
                    CheckNeighborBlock(map, position + Vector3i.Right));
            // Half-extents of the box that GetSize gives.
            var size = GetSize(metaData, map, position) * 0.5f;

            // Each linked side pushes the centre toward that side. With only East linked, the size
            // on x is 0.5 and the centre moves 0.5 - 0.25 = 0.25 on x; East and West together
            // cancel to 0.
            return new Vector3(
                neighbour.East * (0.5f - size.x) + neighbour.West * (size.x - 0.5f), 
                 0.0f,
                      neighbour.North * (0.5f - size.z) + neighbour.South * (size.z - 0.5f));
        }

        public override Vector3 GetSize(byte metaData, IMap map, Vector3i position)
        {
            var neighbour = new CrossPaneNeighbor(
                    CheckNeighborBlock(map, position + Vector3i.Forward),
                    CheckNeighborBlock(map, position + Vector3i.Back),
                    CheckNeighborBlock(map, position + Vector3i.Left),
                    CheckNeighborBlock(map, position + Vector3i.Right));

            // A pane with no links reports a full unit cube.
            if (neighbour.NeighborsCount == 0)
            {
                return Vector3.one;
            }

            // Each horizontal axis gets 0.5 per linked end, and never less than the pane
            // thickness. North alone gives (0.125, 1, 0.5), and North with South gives (0.125, 1,
            // 1).
            var size = new Vector3(MathU.Max((neighbour.West * 0.5f + neighbour.East * 0.5f), ThicknessBlock),
                1.0f,
                MathU.Max((neighbour.North * 0.5f + neighbour.South * 0.5f), ThicknessBlock));

            return size;
        }

        public override Vector3 GetCursorSize(byte metaData, IMap map, Vector3i position)
        {
            // The box is grown by the inherited DefaultCursorSize.
            return GetSize(metaData, map, position) + DefaultCursorSize;
        }

        public byte CheckNeighborBlock(IMap map, Vector3i position)
        {
            var neighborBlock = map.GetBlock(position.X, position.Y, position.Z);

            // Returns 1 when the neighbour exists and is either solid or has this block's id,
            // otherwise 0. These values feed the sums and products above.
            return (byte)((neighborBlock != null && (neighborBlock.IsSolid || neighborBlock.Id == Id)) ? 1 : 0);
        }

        public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, byte initResult = 0)
        {
            // Starts with all six face bits set (value 63); blockData and initResult are not used.
            byte res = 0;

            res |= 1;
            res |= 2;
            res |= 4;
            res |= 8;
            res |= 16;
            res |= 32;

            // An opaque block below clears bits 16 and 32; 239 and 223 are their complements.
            if (!map.GetBlockData(worldPos.X, worldPos.Y - 1, worldPos.Z).IsTransparent)
            {
                res &= 239;
                res &= 223;
            }
            // An opaque block above clears bits 4 and 8. Bits 1 and 2 are never cleared, so with
            // opaque blocks both above and below the result is 3.
            if (!map.GetBlockData(worldPos.X, worldPos.Y + 1, worldPos.Z).IsTransparent)
            {
                res &= 251;
                res &= 247;
            }

            return res;
        }

        /// <summary>
        /// This class returns an empty Rect for any face and any set of neighbours.
        /// </summary>
        public virtual Rect GetTexture(CubeFace face, CrossPaneNeighbor neighbor)
        {
            return new Rect();
        }
    }
}
