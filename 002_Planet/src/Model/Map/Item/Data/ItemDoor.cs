/*
 * Door item that maps item ids to door block ids and places a door as two stacked blocks. The low
 * metadata goes in the target cell and the high metadata in the cell above it. Placement is
 * refused when the block cannot be placed there, or when the door's box would overlap the player.
 */
using UnityEngine;
using Planet.Controller.Entity;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Builder;
using Planet.Enums;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    public class ItemDoor : Item
    {
        public ItemDoor(short id)
            : base(id)
        {

        }

        /// <summary>
        /// Fixed mapping from item id to block id; any id not listed falls back to 64.
        /// </summary>
        public override short BlockId
        {
            get
            {
                switch (Id)
                {
                    case 330:
                        return 71;
                    case 427:
                        return 193;
                    case 428:
                        return 194;
                    case 429:
                        return 195;
                    default:
                        return 64;
                }
            }
        }

        public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition, Vector3i position, IMap map, IBlockDataFactory blockDataFactory,
                                     IPlayerController playerController, IBlocksProcessService blocksProcessService, IBlockSet blockSet)
        {
            if (!blockInHand.CanBePlaced(map, side, hitPosition))
            {
                return false;
            }
            // Orientation always follows the player's facing, whichever side was clicked.
            var metaData = blockInHand.GetMetaData(playerController.GetPlayerDirection(), map, hitPosition);
            var blockData = blockDataFactory.CreateBlockData(blockInHand, 0);
            // The box is passed through AddCoord(0, 1, 0) before the player test, because the door
            // fills both the target cell and the one above it.
            var bbox = blockInHand.GetCollisionBoundingBox(blockData, position.X, position.Y, position.Z, map).AddCoord(0, 1, 0);
            if (playerController.BoundingBoxIntersectWith(bbox))
            {
                return false;
            }
            // put lower part
            blockData.Data = metaData.DataLo;
            blocksProcessService.PutBlock(blockInHand.Id, blockData.Data, position);
            // The upper cell is directly above the target, e.g. a target at Y 10 puts the upper
            // part at Y 11.
            var upperPosition = new Vector3i(position.X, position.Y + 1, position.Z);
            // put higher part
            blockData.Data = metaData.DataHi;
            // Written after the lower part, with the same block id but the high metadata.
            blocksProcessService.PutBlock(blockInHand.Id, blockData.Data, upperPosition, false);
            return true;
        }

        public override ItemCategory ItemCategory { get { return ItemCategory.Door; } }

        public override Vector3 DefaultBuildToolOffset
        {
            get { return new Vector3(0, 0.5f, 0); }
        }
    }
}
