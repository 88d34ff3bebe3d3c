/*
 * Describes a thin vine plate, 0.125 deep, laid against one side of a cell. GetDirection reads the
 * data as one of four exact values (0 North, 2 East, 4 South, 8 West), and any other value counts
 * as North. Size, cursor and collision offsets and render offsets are chosen from that facing.
 * Placement needs a side face of a solid neighbour. The face, preview and visibility overrides
 * show only side faces, each with the front texture.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class VinesBlock : AsymmetricBlock
    {
        public VinesBlock(byte id)
            : base(id, BlockMaterial.Grass)
        {
            // The plate does not fill its cell, so IsCube is false.
            IsCube = false;
        }

        protected override Vector3 DefaultSize
        {
            get { return new Vector3(1, 1, 0.125f); }
        }

        public override Rect GetPreviewFace(CubeFace face, byte metaData = 0)
        {

            // Every preview face shows the front texture.
            return base.GetPreviewFace(CubeFace.Front, metaData);
        }

        public override Vector3 GetSize(byte metaData)
        {
            // East and West plates are thin on x; North, South and any other facing are thin on z.
            switch (GetDirection(metaData))
            {
                case CardinalDirections.East:
                case CardinalDirections.West:
                    return new Vector3(0.125f, 1, 1);
                case CardinalDirections.North:
                case CardinalDirections.South:
                    return new Vector3(1, 1, 0.125f);
                default:
                    return new Vector3(1, 1, 0.125f);
            }
        }

        public override Vector3 GetCollisionOffset(byte metaData)
        {
            return GetCursorOffset(metaData);
        }

        public override Vector3 GetCursorOffset(byte metaData)
        {
            // The box sits flush at 0 for East and South, and at 1 - 0.125 = 0.875 for West and
            // North, so it ends at the far edge of the cell.
            switch (GetDirection(metaData))
            {
                case CardinalDirections.East:
                    return new Vector3(0f, 0f, 0f);
                case CardinalDirections.West:
                    return new Vector3(0.875f, 0f, 0f);
                case CardinalDirections.South:
                    return new Vector3(0f, 0f, 0f);
                case CardinalDirections.North:
                    return new Vector3(0f, 0f, 0.875f);
                default:
                    return base.GetCursorOffset(metaData);
            }
        }

        public override Vector3 GetOffset(byte metaData)
        {
            // Render offsets per facing; the East offset uses the inherited BuildOffset on x.
            switch (GetDirection(metaData))
            {
                case CardinalDirections.East:
                    return new Vector3(BuildOffset, 0f, 1f);
                case CardinalDirections.West:
                    return new Vector3(0.999f, 0f, 0f);
                case CardinalDirections.South:
                    return new Vector3(1f, 0f, 0.126f);
                case CardinalDirections.North:
                    return new Vector3(0, 0f, 0.874f);
                default:
                    return base.GetOffset(metaData);
            }
        }

        public override CardinalDirections GetDirection(int direction)
        {
            // Only exact matches count: a combined value such as 6 is not split into bits and
            // falls to North.
            switch (direction)
            {
                case 4:
                    return CardinalDirections.South;
                case 0:
                    return CardinalDirections.North;
                case 2:
                    return CardinalDirections.East;
                case 8:
                    return CardinalDirections.West;
                default:
                    return CardinalDirections.North;
            }
        }

        public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
        {
            var isSideFace = side != CardinalDirections.Bottom && side != CardinalDirections.Top;
            var block = map.GetBlock(hitPosition.X, hitPosition.Y, hitPosition.Z);
            // Vines attach only to a side face of a non-null block that is not transparent and not
            // leaves, and whose id is not 60.
            var hitBlockCanHold = block != null && !block.IsTransparent && block.Material != BlockMaterial.Leaves &&
                              block.Id != 60;
            return isSideFace && hitBlockCanHold && base.CanBePlaced(map, side, hitPosition);
        }

        public override bool IsPlacedRelativePlayer()
        {
            return false;
        }

        public override Rect GetFace(CubeFace face,
            CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // Top and bottom get an empty rect; every side face uses the front texture, whichever
            // face is asked for.
            if (face == CubeFace.Top || face == CubeFace.Bottom)
            {
                return new Rect(0f, 0f, 0f, 0f);
            }
            return base.GetFace(CubeFace.Front, dir, metaData);
        }

        public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map,
            byte initResult = 0)
        {
            // Bits 0, 1, 4 and 5 are passed into the base call as already set. Bits 4 and 5 are
            // then cleared, so those two faces are never reported visible, whatever the base
            // returns.
            var visible = (byte)(initResult | 1 << 0 | 1 << 1 | 1 << 4 | 1 << 5);
            visible = (byte)base.GetVisibleFaces(blockData, worldPos, map, visible);
            visible = (byte)(visible & ~(1 << 4 | 1 << 5));
            return visible;
        }

        public override Vector3i GetAlphaCoords(CubeFace face)
        {
            // No face gets alpha coords.
            return Vector3i.Zero;
        }
    }
}
