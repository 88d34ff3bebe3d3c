/*
 * Describes a trap door whose data byte holds a facing in its low two bits (0 West, 1 North, 2
 * East, 3 South, per GetDirection) and an open flag in bit value 4; GetMetaData also sets bit
 * value 8. Closed, its collision box is a flat 0.1875-thick plate at the top of the cell; open,
 * the plate stands upright against one side. Size, offsets, alpha coords and face remapping all
 * switch on these bits. OnBlockActivated flips the open bit and writes the block back, and
 * GetVisibleFaces uses GetTransformFace to find the neighbour behind each rotated face.
 * OnNeighborBlockChange breaks the door when its supporting side block is gone.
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
    public class TrapDoorBlock : DirectionalBlock
    {
        protected const float BuildOffset = 0.01f;
        private Rect _top;
        private Rect _bottom;
        private Rect _side;

        public TrapDoorBlock(byte id, BlockMaterial material) : base(id, material)
        {
            IsCube = true;
            // The icon's y scale matches the 0.1875 plate thickness.
            IconLocalYScale = 0.1875f;
        }

        protected override Vector3 DefaultSize
        {
            get { return new Vector3(1f, 0.1875f, 1f); }
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateTrapBlockBuilder();
            // Vertices are built from the closed DefaultSize box, not from any current metadata.
            Vertices = Planet.Model.Map.Block.Builder.BlockBuilder.Bounds2Vertices(DefaultSize);
        }

        public override Vector3 BaseBuildToolOffset
        {
            get { return new Vector3(0f, 0.2f, 0f); }
        }

        public override Vector3 GetSize(byte metaData)
        {
            // An open door turns the plate upright: facings 0 and 2 are thin on x, and 1 and 3 are
            // thin on z. Example: 6 (open, facing 2) gives (0.1875, 1, 1), and any closed value
            // gives (1, 0.1875, 1).
            var isOpen = (metaData & 4) == 4;
            if (!isOpen)
            {
                return new Vector3(1f, 0.1875f, 1f);
            }
            switch (metaData & 3)
            {
                case 0:
                case 2:
                    return new Vector3(0.1875f, 1f, 1f);
                default:
                    return new Vector3(1f, 1f, 0.1875f);
            }
        }

        public override bool IsPlacedRelativePlayer()
        {
            return false;
        }

        public override Vector3 GetCursorSize(byte metaData)
        {
            // The cursor box is the current size grown by the inherited DefaultCursorSize, so it
            // follows the open and closed states.
            return GetSize(metaData) + DefaultCursorSize;
        }

        public Vector3i GetAlphaCoords(CubeFace face, byte metaData)
        {
            // metaData & 7 drops bit value 8, so 12 is handled like 4. Open doors facing 0 or 2
            // return zero for Right and Left, and open doors facing 1 or 3 for Front and Back.
            // Closed doors return zero for Top and Bottom. Every other face gets its own vector
            // from Vector3i.Directions.
            switch (metaData & 7)
            {
                case 4:
                case 6:
                    if (face == CubeFace.Right || face == CubeFace.Left)
                    {
                        return Vector3i.Zero;
                    }
                    break;
                case 5:
                case 7:
                    if (face == CubeFace.Front || face == CubeFace.Back)
                    {
                        return Vector3i.Zero;
                    }
                    break;
            }
            var isOpen = (metaData & 4) == 4;
            if (!isOpen)
            {
                if (face == CubeFace.Top || face == CubeFace.Bottom)
                {
                    return Vector3i.Zero;
                }
            }
            return Vector3i.Directions[(int)face];
        }

        public override Vector3 GetOffset(byte metaData)
        {
            // Open doors are shifted 0.8025 along x or z depending on facing. Closed doors get no
            // render offset.
            switch (metaData & 7)
            {
                case 4:
                    return new Vector3(0.8025f, 0f, 0f);
                case 5:
                    return new Vector3(0f, 0f, -0.8025f);
                case 6:
                    return new Vector3(-0.8025f, 0f, 0f);
                case 7:
                    return new Vector3(0f, 0f, 0.8025f);
                default:
                    return Vector3.zero;
            }
        }

        public override bool IsInteractive
        {
            get { return true; }
        }

        public CubeFace GetTransformFace(CubeFace face, BlockData blockData)
        {
            var direction = GetDirection(blockData.Data);
            var trans = TransformFace(face, direction);
            var isOpen = (blockData.Data & 4) == 4;
            // A closed door uses the face rotated by TransformFace as it is. Once open, the plate
            // stands upright, so Front, Top, Back and Bottom are remapped by hand for each pair of
            // facings. Left and Right still fall through to the rotated face.
            if (isOpen)
            {
                switch (blockData.Data & 7)
                {
                    case 4:
                    case 6:
                        switch (face)
                        {
                            case CubeFace.Front:
                                return CubeFace.Bottom;
                            case CubeFace.Top:
                                return CubeFace.Left;
                            case CubeFace.Back:
                                return CubeFace.Top;
                            case CubeFace.Bottom:
                                return CubeFace.Right;
                        }
                        break;
                    case 5:
                    case 7:
                        switch (face)
                        {
                            case CubeFace.Front:
                                return CubeFace.Bottom;
                            case CubeFace.Top:
                                return CubeFace.Front;
                            case CubeFace.Back:
                                return CubeFace.Top;
                            case CubeFace.Bottom:
                                return CubeFace.Back;
                        }
                        break;
                }
            }
            
            return trans;
        }

        public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map,
            byte initResult = 0)
        {
            // Bits 4 and 5 are set first, so those face indices are never examined and stay marked
            // in the result.
            var visible = (byte)(initResult | (1 << 4 | 1 << 5));
            var localPosition = Chunk.ToLocalPosition(worldPos);
            var chunkPos = Chunk.ToChunkPosition(worldPos);
            var chunk = map.GetChunk(chunkPos);
            var array = System.Enum.GetValues(typeof(CubeFace));
            // Each remaining face is passed through GetTransformFace to pick the neighbour
            // actually behind it. Example: open with facing 0 (data 4), face Top maps to Left, so
            // the neighbour in the Left direction is read.
            for (var faceNum = 0; faceNum < array.Length; faceNum++)
            {
                var setFlagValue = (byte)(1 << faceNum);
                if ((visible & setFlagValue) == setFlagValue)
                {
                   continue; 
                }

                var face = (CubeFace)faceNum;
                var btFace = GetTransformFace(face, blockData);
                var aroundPosInChunk = localPosition + Vector3i.Directions[(int)btFace];
                BlockData sidedBlockData;
                // Neighbours inside the 16-wide chunk are read from the chunk directly. Anything
                // past an edge, or outside 0 to SIZE_Y in height, is read through the map by world
                // position.
                if (aroundPosInChunk.X >= 0 && aroundPosInChunk.X < 16 &&
                    aroundPosInChunk.Y >= 0 && aroundPosInChunk.Y < Chunk.SIZE_Y &&
                    aroundPosInChunk.Z >= 0 && aroundPosInChunk.Z < 16)
                {
                    sidedBlockData = chunk.GetBlockData(aroundPosInChunk);
                }
                else
                {
                    var aroundPosInWorld = worldPos + Vector3i.Directions[(int)btFace];
                    sidedBlockData = map.GetBlockData(aroundPosInWorld.X, aroundPosInWorld.Y, aroundPosInWorld.Z);
                }
                // Id 255 sets flag bit 7 and leaves the face bit clear.
                if (sidedBlockData.Id == 255)
                {
                    visible |= (1 << 7);
                }
                else if (sidedBlockData.Id == 0 || (sidedBlockData.IsTransparent && (sidedBlockData.Id != blockData.Id || sidedBlockData.Data != blockData.Data)))
                {
                    visible |= setFlagValue;
                }
            }
            return visible;
        }

        public override CardinalDirections GetDirection(int direction)
        {
            // Only the low two bits count, so neither the open flag nor bit value 8 changes the
            // facing. After the mask, only values 0 to 3 can reach the switch.
            switch (direction & 3)
            {
                case 1:
                    return CardinalDirections.North;
                case 3:
                    return CardinalDirections.South;
                case 2:
                    return CardinalDirections.East;
                case 0:
                    return CardinalDirections.West;
                default:
                    return CardinalDirections.North;
            }
        }

        public override Vector3 GetCollisionOffset(byte metaData)
        {
            // Closed, the box starts at y 0.8125, so the 0.1875 plate ends flush at 1. Open with
            // facing 0 or 3, the thin box is pushed to 0.8125 on x or z; facings 1 and 2 stay at
            // the origin.
            var isOpen = (metaData & 4) == 4;
            if (isOpen)
            {
                switch (metaData & 3)
                {
                    case 0:
                        return new Vector3(0.8125f, 0f, 0f);
                    case 3:
                        return new Vector3(0f, 0f, 0.8125f);
                    default:
                        return Vector3.zero;
                }
            }
            return new Vector3(0f, 0.8125f, 0f);
        }

        public override Vector3 GetCursorOffset(byte metaData)
        {
            // The cursor box always matches the collision box.
            return GetCollisionOffset(metaData);
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North,
            byte metaData = 0)
        {
            // Returns the rects filled by RegisterTexture. Until that runs they are empty default
            // Rect values.
            switch (face)
            {
                case CubeFace.Front:
                case CubeFace.Back:
                case CubeFace.Right:
                case CubeFace.Left:
                    return _side;
                case CubeFace.Top:
                    return _top;
                case CubeFace.Bottom:
                    return _bottom;
            }
            return new Rect(0, 0, 0, 0);
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            // Material TrapDoor picks the wood texture; any other material picks the iron one.
            var t = Material == BlockMaterial.TrapDoor ? "wood" : "iron";
            _top = atlasResources.GetBlockTextureRect("trapdoor_" + t);
            _bottom = atlasResources.GetBlockTextureRect("trapdoor_" + t);
            // The sides use the same texture run through Scale(0.1875, 0.1) for the thin plate
            // edges.
            _side = atlasResources.GetBlockTextureRect("trapdoor_" + t).Scale(0.1875f, 0.1f);
        }

        public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
        {
            var isSideFace = side != CardinalDirections.Bottom && side != CardinalDirections.Top;
            var block = map.GetBlock(hitPosition.X, hitPosition.Y, hitPosition.Z);
            // A door attaches only to a side face of a non-null block that is not transparent and
            // not leaves, and whose id is neither 60 nor 44.
            var hitBlockCanHold = block != null && !block.IsTransparent && block.Material != BlockMaterial.Leaves && block.Id != 60 && block.Id != 44;
            return isSideFace && hitBlockCanHold && base.CanBePlaced(map, side, hitPosition);
        }

        public override Vector3i? OnBlockActivated(IMap map, IBlocksProcessService blocksProcessService, Vector3i position,
           BlockData blockData)
        {
            // XOR with 4 toggles only the open bit. Example: 9 (closed, facing 1) becomes 13, and
            // 13 becomes 9 again. The new data is written through PutBlock with the same id, and
            // the position is returned.
            blockData.Data = (byte) (blockData.Data ^ 4);
            blocksProcessService.PutBlock(blockData.Id, blockData.Data, position, false);
            return position;
        }

        public override void OnNeighborBlockChange(IBlocksProcessService blockProcessService, IMap map, Vector3i position,
            Vector3i direction)
        {
            // Only horizontal neighbours matter; changes above or below never break the door.
            if (direction == Vector3i.Up || direction == Vector3i.Down)
            {
                return;
            }

            position += direction;
            var meta = map.GetBlockData(position).Data;
            var needBreak = false;
            // position + direction is the door's cell. Its facing picks the side it hangs on (0
            // East, 2 West, 1 South, 3 North), and a null block there breaks the door.
            switch (meta & 3)
            {
                case 0:
                    var sidePos = position + (Vector3i) CardinalDirections.East;
                    needBreak = map.GetBlock(sidePos.X, sidePos.Y, sidePos.Z) == null;
                    break;
                case 2:
                    sidePos = position + (Vector3i) CardinalDirections.West;
                    needBreak = map.GetBlock(sidePos.X, sidePos.Y, sidePos.Z) == null;
                    break;
                case 1:
                    sidePos = position + (Vector3i) CardinalDirections.South;
                    needBreak = map.GetBlock(sidePos.X, sidePos.Y, sidePos.Z) == null;
                    break;
                case 3:
                    sidePos = position + (Vector3i) CardinalDirections.North;
                    needBreak = map.GetBlock(sidePos.X, sidePos.Y, sidePos.Z) == null;
                    break;
            }
            if (needBreak)
            {
                BreakBlock(map, blockProcessService, position, null, true);
            }
        }

        public override BlockMetaData GetMetaData(CardinalDirections direction, IMap map, Vector3i cursorPos)
        {
            var metaData = new BlockMetaData();
            // Maps the clicked face to a facing: East 2, West 0, South 3, North 1, and anything
            // else 2.
            switch (direction)
            {
                case CardinalDirections.East:
                    metaData.DataLo = 2;
                    break;
                case CardinalDirections.West:
                    metaData.DataLo = 0;
                    break;
                case CardinalDirections.South:
                    metaData.DataLo = 3;
                    break;
                case CardinalDirections.North:
                    metaData.DataLo = 1;
                    break;
                default:
                    metaData.DataLo = 2;
                    break;
            }
            // Bit value 8 is always added, so a door placed on a North face gets data 9. It starts
            // closed because bit value 4 is clear.
            metaData.DataLo |= 1 << 3;
            return metaData;
        }
    }
}
