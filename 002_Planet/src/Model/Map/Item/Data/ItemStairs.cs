/*
 * Stairs item that places a stairs block with an orientation and an optional flag for hitting an
 * underside. It refuses when placement is invalid or the block would overlap the player.
 */
using UnityEngine;
using Planet.Controller.Entity;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Builder;
using Planet.Enums;
using Planet.Service.Map;
using Planet.Tools.Map;

namespace Planet.Model.Map.Item.Data
{
    public class ItemStairs : ItemBlock
    {
        public ItemStairs(byte id, IBlockSet blockSet)
            : base(id, blockSet)
        {

        }

        public override Vector3 DroppableItemOffset
        {
            get { return new Vector3(0, 0.9f, 0); }
        }

        public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition, Vector3i position, IMap map, IBlockDataFactory blockDataFactory,
                                 IPlayerController playerController, IBlocksProcessService blocksProcessService, IBlockSet blockSet)
        {
            if (!blockInHand.CanBePlaced(map, side, hitPosition))
            {
                return false;
            }
            // Facing comes from the player for blocks placed relative to the player, otherwise
            // from the clicked side.
            var metaData = blockInHand.GetMetaData(blockInHand.IsPlacedRelativePlayer() ? playerController.GetPlayerDirection() : side, map, hitPosition);
            var blockData = blockDataFactory.CreateBlockData(blockInHand, 0);
            var bbox = blockInHand.GetCollisionBoundingBox(blockData, position.X, position.Y, position.Z, map);
            if (playerController.BoundingBoxIntersectWith(bbox))
            {
                return false;
            }
            // Stacks with subtypes store the stack's damage directly instead of the derived
            // orientation.
            blockData.Data = (byte) (itemStack.HasSubtypes ? itemStack.ItemDamage : metaData.DataLo);

            // Placing against a block's underside ORs in the value 4, e.g. 2 becomes 6; other
            // sides leave it clear.
            if (side == CardinalDirections.Bottom)
            {
                blockData.Data |= 4;
            }
            blocksProcessService.PutBlock(blockInHand.Id, blockData.Data, position);
            return true;
        }

        public override BlockType BlockType { get { return BlockType.Stairs; } }
        public override ItemCategory ItemCategory { get { return ItemCategory.Stairs; } }
    }
}
