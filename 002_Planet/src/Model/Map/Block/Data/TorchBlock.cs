/*
 * Describes a torch that stands on the block below it or clings to the side of a neighbour, with
 * one metadata value per mount: 1 to 4 for the walls and 5 for standing. GetMetaData turns the
 * clicked face into that value. The render offset, the cursor and collision offset and the flame
 * particle position are all chosen from it. CanBePlaced decides whether the clicked block can
 * carry a torch. OnNeighborBlockChange breaks the torch once the block that its value leans on is
 * gone.
 */
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Map.Block.Builder;
using Planet.Model.Map.Block.Material;
using Planet.Model.Particles;
using Planet.Service.Map;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Block.Data
{
    public class TorchBlock : CrossBlock
    {
        public TorchBlock(byte id)
            : base(id, BlockMaterial.Torch)
        {
        }

        /// <summary>
        /// Every mount uses this same box. HalfSize, (0.175, 0.35, 0.175), is used to centre that
        /// box inside a cell in GetCursorOffset.
        /// </summary>
        private static readonly Vector3 Size = new Vector3(0.35f, 0.7f, 0.35f);
        private static readonly Vector3 HalfSize = Size / 2.0f;

        public override void InitBuilder(IBlockBuilderFactory blockBuilderFactory)
        {
            BlockBuilder = blockBuilderFactory.CreateTorchBuilder();
        }

        public override Vector3 GetSize(byte metaData)
        {
            return Size;
        }

        public override Vector3 GetOffset(byte metaData)
        {
            // Render offset of the torch model. Value 5 and any unknown value stay at zero, while
            // each wall mount shifts the model along x or z and moves it up or down.
            switch (metaData)
            {
                case 5:
                    return Vector3.zero;
                case 3:
                    return new Vector3(0.0f, 0.4f, -0.45f);
                case 4:
                    return new Vector3(0.0f, -0.1f, 0.6f);
                case 2:
                    return new Vector3(0.6f, -0.1f, 0.0f);
                case 1:
                    return new Vector3(-0.45f, 0.4f, 0.0f);
                default:
                    return Vector3.zero;
            }
        }

        /// <summary>
        /// Collision uses the same box position as the cursor, so the outline and the physics box
        /// coincide.
        /// </summary>
        public override Vector3 GetCollisionOffset(byte metaData)
        {
            return GetCursorOffset(metaData);
        }

        public override Vector3 GetCursorOffset(byte metaData)
        {
            // Corner of the Size box inside the cell. For 5 the box is centred: 0.5 - 0.175 =
            // 0.325 on x and z, so it spans 0.325 to 0.675. Wall mounts keep it centred on one
            // horizontal axis, put it at 0 or 0.6 on the other, and lift it by 0.1.
            switch (metaData)
            {
                case 5:
                    return new Vector3(0.5f - HalfSize.x, 0.0f, 0.5f - HalfSize.z);
                case 3:
                    return new Vector3(0.5f - HalfSize.x, 0.1f, 0.0f);
                case 4:
                    return new Vector3(0.5f - HalfSize.x, 0.1f, 0.6f);
                case 2:
                    return new Vector3(0.6f, 0.1f, 0.5f - HalfSize.z);
                case 1:
                    return new Vector3(0.0f, 0.1f, 0.5f - HalfSize.z);
                default:
                    return Vector3.zero;
            }
        }

        public override bool CanBePlaced(IMap map, CardinalDirections side, Vector3i hitPosition)
        {
            Block block = map.GetBlock(hitPosition.X, hitPosition.Y, hitPosition.Z);

            // The hit block holds a torch when it exists and is not in the excluded group
            // (transparent, leaves, plants or id 44). Ids 43 and 125 are let through even inside
            // that group, and a fence is accepted whenever its top face is hit. Example: leaves
            // clicked on a side fail, while a fence clicked on top passes.
            bool hitBlockCanHold = block != null && (!((block.IsTransparent || block.Material == BlockMaterial.Leaves ||
                   block.Material == BlockMaterial.Plants  || block.Id == 44) 
                   && (block.Id != 43 && block.Id != 125)) || (block.Material == BlockMaterial.Fence && side == CardinalDirections.Top));
            // GetMetaData has no value for a bottom mount, so the bottom face is refused here. The
            // base class then has the last word.
            return  hitBlockCanHold && side != CardinalDirections.Bottom && base.CanBePlaced(map, side, hitPosition);
        }

        public override bool IsPlacedRelativePlayer()
        {
            return false;
        }

        public override BlockMetaData GetMetaData(CardinalDirections direction, IMap map, Vector3i cursorPos)
        {
            var metaData = new BlockMetaData();
            // Maps the clicked face to a mount value: East 1, West 2, North 3, South 4, Top 5.
            // Bottom and any other direction set no value, and CanBePlaced already rules Bottom
            // out.
            switch (direction)
            {
                case CardinalDirections.East:
                    metaData.DataLo = 1;
                    break;
                case CardinalDirections.West:
                    metaData.DataLo = 2;
                    break;
                case CardinalDirections.South:
                    metaData.DataLo = 4;
                    break;
                case CardinalDirections.North:
                    metaData.DataLo = 3;
                    break;
                case CardinalDirections.Top:
                    metaData.DataLo = 5;
                    break;
            }
            return metaData;
        }

        public override ParticleProperty GetParticleProperty(IMap map, Vector3i pos)
        {
            var position = new Vector3();
            var meta = map.GetBlockData(pos.X, pos.Y, pos.Z).Metadata;
            var x = pos.X;
            var y = pos.Y;
            var z = pos.Z;
            // Flame position in world coordinates. y is always pos.Y + 0.38. Wall mounts move it
            // 0.19 along x or z, while 5 and any other value leave x and z at the block
            // coordinates.
            switch (meta)
            {
                case 1:
                    position.Set(x - 0.19F, y + 0.38F, z);
                    break;
                case 2:
                    position.Set(x + 0.19F, y + 0.38F, z);
                    break;
                case 3:
                    position.Set(x, y + 0.38F, z - 0.19F);
                    break;
                case 4:
                    position.Set(x, y + 0.38F, z + 0.19F);
                    break;
                default:
                    position.Set(pos.X, y + 0.38F, pos.Z);
                    break;
            }

            return new ParticleProperty(position, 0, ParticleType.Torch);
        }

        public override void OnNeighborBlockChange(IBlocksProcessService blockProcessService, IMap map, Vector3i position,
            Vector3i direction)
        {
            // Changes reported from the Down direction are ignored.
            if (direction == Vector3i.Down)
            {
                return;
            }

            // position + direction is the cell whose torch metadata is checked. Each case looks at
            // the cell that mount leans on (1 West, 2 East, 4 North, 3 South, 5 below) and flags a
            // break if GetBlock returns null there. Values outside 1 to 5 never break.
            position += direction;
            var meta = map.GetBlockData(position).Metadata;
            var needBreak = false;
            switch (meta)
            {
                case 1:
                    var sidePos = position + (Vector3i)CardinalDirections.West;
                    needBreak = map.GetBlock(sidePos.X, sidePos.Y, sidePos.Z) == null;
                    break;
                case 2:
                    sidePos = position + (Vector3i)CardinalDirections.East;
                    needBreak = map.GetBlock(sidePos.X, sidePos.Y, sidePos.Z) == null;
                    break;
                case 4:
                    sidePos = position + (Vector3i)CardinalDirections.North;
                    needBreak = map.GetBlock(sidePos.X, sidePos.Y, sidePos.Z) == null;
                    break;
                case 3:
                    sidePos = position + (Vector3i)CardinalDirections.South;
                    needBreak = map.GetBlock(sidePos.X, sidePos.Y, sidePos.Z) == null;
                    break;
                case 5:
                    sidePos = position + Vector3i.Down;
                    needBreak = map.GetBlock(sidePos.X, sidePos.Y, sidePos.Z) == null;
                    break;
            }

            if (needBreak)
            {
                BreakBlock(map, blockProcessService, position, null, false);
            }
        }
    }
}
