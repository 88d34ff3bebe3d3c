/*
 * Builds a move_inventory_item_action for an inventory held by a block. The block is addressed by
 * its chunk position plus a packed chunk-local index. The message carries a source slot, an item
 * type, a count, the to_player_inventory flag and a target slot. It is only valid while OnMap.
 */
using protocol;
using Planet.Tools.Map;
using Planet.Model.Network.Protobuf.Elements;

namespace Planet.Model.Network.Protobuf.Action
{
    public class MoveInventoryItemAction : ProtoAction
    {
        /// <summary>
        /// targetSlot defaults to -1 and is always written, so callers that omit it send -1 rather
        /// than leaving the field unset.
        /// </summary>
        public MoveInventoryItemAction(Vector2i chunkPosition, Vector3i blockPosition, int sourceSlot, int itemId, int count, bool toPlayerInventory, int targetSlot = -1)
        {
            var moveInventoryItemAction = new pMoveInventoryItemAction
            {
                chunk_position = new pChunkPosition { x = chunkPosition.X, z = chunkPosition.Z },
                block_index = TDLBlockParser.PackPos(blockPosition),
                source_slot = sourceSlot,
                count = count,
                item_type = itemId,
                to_player_inventory = toPlayerInventory,
                target_slot = targetSlot
            };
            Msg.move_inventory_item_action = moveInventoryItemAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.MOVE_INVENTORY_ITEM_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.move_inventory_item_action; }
        }

        public override Enums.GameState RequiredGameState
        {
            get { return Enums.GameState.OnMap; }
        }
    }
}
