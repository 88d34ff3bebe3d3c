/*
 * Two-cell door whose halves share one metadata layout: the low two bits hold the facing, 0x04
 * marks it open, 0x08 marks the upper half, and 0x10 is the reverted flag. GetMetaData builds the
 * metadata for both halves, and DependentPut places the upper half above the lower one. Size,
 * offset, cursor and collision geometry are all derived from these bits, with the low three bits
 * choosing a thin slab along X or Z. Activation and breaking act on both halves, so the halves
 * keep the same open state and are removed together.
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
    public class DoorBlock : Block
    {
        /// <summary>
        /// Each side array holds two entries: index 0 for the lower half and index 1 for the upper
        /// half, selected in GetFace by bit 0x08.
        /// </summary>
        private readonly Rect[] _back;
        private readonly Rect[] _forward;
        private readonly Rect[] _left;
        private readonly Rect[] _right;
        private Rect _down;
        private Rect _up;

        public DoorBlock(byte id, BlockMaterial material) : base(id, material)
        {
            _forward = new Rect[2];
            _back = new Rect[2];
            _right = new Rect[2];
            _left = new Rect[2];
            IsCube = false;
            IsSolid = false;
        }

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateDoorBlockBuilder();
        }

        public override bool IsInteractive
        {
            get { return true; }
        }

        public override Vector3 GetSize(byte metaData)
        {
            // The low three bits combine facing and the open bit, so opening swaps the slab's thin
            // axis. Facing 0 closed (value 0) is thin along X, giving (0.125, 1, 1); opened (value
            // 4) it is thin along Z, giving (1, 1, 0.125).
            switch (metaData & 7)
            {
                case 1:
                case 3:
                case 4:
                case 6:
                    return new Vector3(1f, 1f, 0.125f);
                case 0:
                case 2:
                case 5:
                case 7:
                    return new Vector3(0.125f, 1f, 1f);
            }

            return Vector3.one;
        }

        public override Vector3 GetCursorSize(byte metaData)
        {
            // A height of 1 + 1.05 makes the cursor span both halves; GetCursorOffset re-centres
            // it vertically.
            return GetSize(metaData) + new Vector3(0.05f, 1.05f, 0.05f);
        }

        public override Vector3 GetOffset(byte metaData)
        {
            // The offset is chosen per slab case from the open and reverted flags; cases 3 and 4
            // stay at zero whenever the door is open.
            bool reverted = (metaData & 0x10) == 0x10;
            bool open = (metaData & 0x04) == 0x04;
            var vector = new Vector3();
            switch (metaData & 7)
            {
                case 3:
                case 4:
                    if (open)
                        vector.Set(0f, 0f, 0f);
                    else
                    if (reverted)
                        vector.Set(0f, 0f, 0f);
                    else
                        vector.Set(1f, 0f, 1f);
                    break;
                case 1:
                case 6:
                    if (open)
                        if (reverted)
                            vector.Set(-1f, 0f, -1f);
                        else
                            vector.Set(1f, 0f, 1f);
                    else
                    if (reverted)
                        vector.Set(1f, 0f, 1f);
                    else
                        vector.Set(0f, 0f, 0f);
                    break;
                case 2:
                case 7:
                    if (open)
                        if (reverted)
                            vector.Set(-1f, 0f, 0f);
                        else
                            vector.Set(1f, 0f, 0f);
                    else
                    if (reverted)
                        vector.Set(1f, 0f, 0f);
                    else
                        vector.Set(0f, 0f, 1f);
                    break;
                case 0:
                case 5:
                    if (open)
                        if (reverted)
                            vector.Set(0f, 0f, -1f);
                        else
                            vector.Set(0f, 0f, 1f);
                    else
                    if (reverted)
                        vector.Set(1.75f, 0f, 1f);
                    else
                        vector.Set(1f, 0f, 0f);
                    break;
                default:
                    return Vector3.zero;
            }

            // For a door that is both open and reverted the vector is negated, so it ends up equal
            // to the open, non-reverted result. For example, case 1 reverted sets (-1, 0, -1) and
            // returns (1, 0, 1).
            return open & reverted ? -vector : vector;
        }

        public override Vector3 GetCollisionOffset(byte metaData)
        {
            bool reverted = (metaData & 0x10) == 0x10;
            bool open = (metaData & 0x04) == 0x04;
            var vector = new Vector3();
            // The value 0.875 is 1 minus the 0.125 slab thickness and puts the slab against the
            // far side of the cell on that axis. Only doors that are both open and reverted swap
            // which cases use it.
            switch (metaData & 7)
            {
                case 3:
                case 4:
                    if (open & reverted)
                        vector.Set(0f, 0f, 0f);
                    else
                        vector.Set(0f, 0f, 0.875f);
                    break;
                case 1:
                case 6:
                    if (open & reverted)
                        vector.Set(0f, 0f, 0.875f);
                    else
                        vector.Set(0f, 0f, 0f);
                    break;
                case 2:
                case 7:
                    if (open & reverted)
                        vector.Set(0.875f, 0f, 0f);
                    else
                        vector.Set(0f, 0f, 0f);
                    break;
                case 0:
                case 5:
                    if (open & reverted)
                        vector.Set(0f, 0f, 0f);
                    else
                        vector.Set(0.875f, 0f, 0f);
                    break;
                default:
                    return Vector3.zero;
            }

            return vector;
        }

        public override Vector3 GetCursorOffset(byte metaData)
        {
            // The upper half moves the cursor down by 0.5 and the lower half moves it up by 0.5,
            // so the tall cursor from GetCursorSize covers the whole door from either half.
            return GetCollisionOffset(metaData) + new Vector3(0f, (metaData & 0x08) == 0x08 ? -0.5f : 0.5f, 0f);
        }

        public override CardinalDirections GetDirection(int direction)
        {
            // Only the two facing bits count, so the open, upper and reverted flags don't change
            // the direction. The codes match those written by GetMetaData: 0 West, 1 North, 2
            // East, 3 South.
            switch (direction & 3)
            {
                case 3:
                    return CardinalDirections.South;
                case 1:
                    return CardinalDirections.North;
                case 0:
                    return CardinalDirections.West;
                case 2:
                    return CardinalDirections.East;
            }

            return CardinalDirections.North;
        }

        public override Rect GetFace(CubeFace face, CardinalDirections dir = CardinalDirections.North, byte metaData = 0)
        {
            // Bit 0x08 picks the upper-half texture for the four side faces; top and bottom use
            // one texture for both halves.
            bool upper = (metaData & 0x08) == 0x08;
            switch (face)
            {
                case CubeFace.Front:
                    return _forward[upper ? 1 : 0];
                case CubeFace.Back:
                    return _back[upper ? 1 : 0];
                case CubeFace.Right:
                    return _right[upper ? 1 : 0];
                case CubeFace.Left:
                    return _left[upper ? 1 : 0];
                case CubeFace.Top:
                    return _up;
                case CubeFace.Bottom:
                    return _down;
                default:
                    return new Rect(0, 0, 0, 0);
            }
        }

        public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
        {
            // position is the cell the lower half would occupy; the cell above it must also be
            // free for the upper half.
            Vector3i position = hitPosition + (Vector3i)side;
            Vector3i blockUpPosition = position + Vector3i.Up;
            BlockData blockUpData = map.GetBlockData(blockUpPosition.X, blockUpPosition.Y, blockUpPosition.Z);
            Block blockUp = map.GetBlock(blockUpPosition.X, blockUpPosition.Y, blockUpPosition.Z);
            // The upper cell blocks placement only when it holds a destroyable block whose
            // material is not replaceable.
            if (blockUpData.IsDestroyable && blockUp != null && !blockUp.Material.Replaceable) return false;
            Block blockCurrent = map.GetBlock(position.X, position.Y, position.Z);
            // A snow or grass material block in the target cell rules out placement; any other
            // occupant, or none, passes this test.
            bool hasSpaceCurrent = blockCurrent == null || (!ReferenceEquals(blockCurrent.Material, BlockMaterial.Snow) && !ReferenceEquals(blockCurrent.Material, BlockMaterial.Grass));
            Vector3i blockBottomPosition = position + Vector3i.Down;
            Block blockBottom = map.GetBlock(blockBottomPosition.X, blockBottomPosition.Y, blockBottomPosition.Z);
            // The block beneath must exist, must not be transparent, must not have leaves material
            // and must not have id 44.
            bool hasSpaceBottom = blockBottom != null && !blockBottom.IsTransparent && !ReferenceEquals(blockBottom.Material, BlockMaterial.Leaves) && blockBottom.Id != 44;
            // Placement is allowed only on a hit against the top face of a block.
            return hasSpaceBottom && hasSpaceCurrent && base.CanBePlaced(map, side, hitPosition) && side == CardinalDirections.Top;
        }

        public override BlockMetaData GetMetaData(CardinalDirections direction, IMap map, Vector3i cursorPos)
        {
            var meta = new BlockMetaData();
            Vector3i position;
            // Each facing writes its code and an offset to the cell beside the new door. The
            // default case uses code 0x02 together with the South offset.
            switch (direction)
            {
                case CardinalDirections.East:
                    meta.DataLo = 0x02;
                    position = new Vector3i(0, 1, -1);
                    break;
                case CardinalDirections.West:
                    meta.DataLo = 0x00;
                    position = new Vector3i(0, 1, 1);
                    break;
                case CardinalDirections.South:
                    meta.DataLo = 0x03;
                    position = new Vector3i(-1, 1, 0);
                    break;
                case CardinalDirections.North:
                    meta.DataLo = 0x01;
                    position = new Vector3i(1, 1, 0);
                    break;
                default:
                    meta.DataLo = 0x02;
                    position = new Vector3i(-1, 1, 0);
                    break;
            }
            // Placement only happens on a top face, so cursorPos plus one in Y is level with the
            // new lower half. If a door with the same id and exactly the same metadata stands
            // there (a closed, non-reverted lower half with this facing), 0x10 is set on the new
            // door. Example: facing East gives 0x02, and a matching neighbour turns it into 0x12.
            Vector3i next = cursorPos + position;
            BlockData blockData = map.GetBlockData(next.X, next.Y, next.Z);
            if (blockData.Id != 0 && blockData.Id == Id && blockData.Metadata == meta.DataLo)
                meta.DataLo |= 0x10;
            // The upper half's metadata is the lower half's plus 0x08; for example, 0x12 becomes
            // 0x1A.
            meta.DataHi = (byte)(meta.DataLo | 0x08);
            return meta;
        }

        public override Vector3i? OnBlockActivated(IMap map, IBlocksProcessService blocksProcessService, Vector3i position,
            BlockData blockData)
        {
            // The upper flag is read before the open bit is toggled and the block is written back.
            bool isUpper = (blockData.Data & 0x08) == 0x08;
            blockData.Data = (byte)(blockData.Metadata ^ 0x04);
            blocksProcessService.PutBlock(blockData.Id, blockData.Metadata, position, false);
            Vector3i otherPosition = position + (isUpper ? Vector3i.Down : Vector3i.Up);
            BlockData otherBlockData = map.GetBlockData(otherPosition);
            // The other half is toggled only when its open bit now differs, so both halves end in
            // the same state.
            if (((blockData.Metadata & 0x04) == 0x04) != ((otherBlockData.Metadata & 0x04) == 0x04))
            {
                otherBlockData.Data = (byte) (otherBlockData.Metadata ^ 0x04);
                blocksProcessService.PutBlock(otherBlockData.Id, otherBlockData.Metadata, otherPosition , false);
            }
            // The returned position is always the lower half's.
            return isUpper ? otherPosition : position;
        }

        public override byte GetVisibleFaces(BlockData blockData, Vector3i worldPos, IMap map, byte initResult = 0)
        {
            // Bits 0 to 3 are forced on, so those faces always draw and the loop tests only faces
            // 4 and 5 against their neighbours.
            var visible = (byte)(initResult | 15);
            Vector3i localPosition = Chunk.ToLocalPosition(worldPos);
            Vector2i chunkPosition = Chunk.ToChunkPosition(worldPos);
            IChunk chunk = map.GetChunk(chunkPosition);

            for (int i = 4; i < 6; i++)
            {
                var dirBit = (byte)(1 << i);
                if ((visible & dirBit) == dirBit) continue;
                BlockData neighborData;
                Vector3i neighborPos = localPosition + Vector3i.Directions[i];
                if (neighborPos.X >= 0 && neighborPos.X < 16 &&
                    neighborPos.Y >= 0 && neighborPos.Y < Chunk.SIZE_Y &&
                    neighborPos.Z >= 0 && neighborPos.Z < 16)
                {
                    neighborData = chunk.GetBlockData(neighborPos);
                }
                else
                {
                    Vector3i globalPos = worldPos + Vector3i.Directions[i];
                    neighborData = map.GetBlockData(globalPos.X, globalPos.Y, globalPos.Z);
                }

                // A neighbour with Id 255 leaves the face hidden and, unlike DirectionalBlock,
                // sets no extra bit.
                if (neighborData.Id == 255) continue;
                // Unlike DirectionalBlock, metadata is ignored here: a transparent-texture
                // neighbour with the same id hides the shared face whatever its metadata.
                if (neighborData.Id == 0 || (neighborData.IsTransparentTexture && neighborData.Id != blockData.Id))
                {
                    visible |= dirBit;
                }
            }

            return visible;
        }

        public override void DependentPut(IBlocksProcessService blockProcessService, byte blockData, Vector3i blockPos)
        {
            // Placing an upper half adds nothing. Only placing a lower half creates its partner
            // one cell up, with the same bits plus 0x08.
            if ((blockData & 0x08) == 0x08) return;
            blockProcessService.PutBlock(Id, (byte)(blockData | 0x08), blockPos + Vector3i.Up, false);
            base.DependentPut(blockProcessService, blockData, blockPos);
        }

        public bool IsDoorOpen(IMap map, int x, int y, int z)
        {
            BlockData blockData = map.GetBlockData(x, y, z);
            return (blockData.Metadata & 0x04) == 0x04;
        }

        public override void RegisterTexture(IAtlasResources atlasResources)
        {
            // All pieces come from the textures named TextureName plus _lower and _upper. The
            // front uses a horizontal factor of -1 while the back is unscaled. The edge strips are
            // scaled to 0.125 to match the slab thickness, and all of them are cut from the lower
            // texture.
            string lower = TextureName + "_lower";
            string upper = TextureName + "_upper";
            _forward[0] = atlasResources.GetBlockTextureRect(lower).Scale(-1, 1);
            _forward[1] = atlasResources.GetBlockTextureRect(upper).Scale(-1, 1);
            _back[0] = atlasResources.GetBlockTextureRect(lower);
            _back[1] = atlasResources.GetBlockTextureRect(upper);
            _right[0] = atlasResources.GetBlockTextureRect(lower).Scale(0.125f, 1);
            _right[1] = atlasResources.GetBlockTextureRect(lower).Scale(0.125f, 1);
            _left[0] = atlasResources.GetBlockTextureRect(lower).Scale(0.125f, 1);
            _left[1] = atlasResources.GetBlockTextureRect(lower).Scale(0.125f, 1);
            _up = atlasResources.GetBlockTextureRect(lower).Scale(1, 0.125f);
            _down = atlasResources.GetBlockTextureRect(lower).Scale(1, 0.125f);
        }

        public override void OnNeighborBlockChange(IBlocksProcessService blockProcessService, IMap map, Vector3i position, Vector3i direction)
        {
            // Only a change below the lower half counts: position is that cell and the door sits
            // one cell above it. If that cell is now empty, the door breaks without sending an
            // event.
            if (direction != Vector3i.Up) return;
            Block blockDown = map.GetBlock(position.X, position.Y, position.Z);
            if (blockDown == null)
            {
                BreakBlock(map, blockProcessService, position + Vector3i.Up, null, false);
            }
        }

        public override void BreakBlock(IMap map, IBlocksProcessService blockProcessService, Vector3i position, float? particlesLight = null, bool sendEvent = true)
        {
            // Breaking either half removes both. The event flag is passed only to the removal that
            // hits the lower half, so breaking the upper half calls RemoveBlock(upper, false) and
            // then RemoveBlock(lower, sendEvent).
            BlockData data = map.GetBlockData(position.X, position.Y, position.Z);
            if (!data.IsDoor) return;
            bool isUpper = (data.Data & 0x08) == 0x08;
            blockProcessService.RemoveBlock(position, !isUpper & sendEvent);
            Vector3i otherPart = isUpper ? position + Vector3i.Down : position + Vector3i.Up;
            // The other half is removed only if it is still a door.
            if (!map.GetBlockData(otherPart.X, otherPart.Y, otherPart.Z).IsDoor)
                return;
            blockProcessService.RemoveBlock(otherPart, isUpper & sendEvent);
        }
    }
}
