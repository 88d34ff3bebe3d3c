/*
 * Builds an open_block_entity_action that addresses one block by chunk position plus its packed
 * in-chunk index. It is only valid while OnMap.
 */
using protocol;
using Planet.Tools.Map;
using Planet.Model.Network.Protobuf.Elements;
using Planet.Tools;

namespace Planet.Model.Network.Protobuf.Action
{
    public class OpenBlockEntityAction : ProtoAction
    {
        /// <summary>
        /// The arguments come block first and chunk second, the reverse of
        /// MoveInventoryItemAction's order. blockPosition is packed by PackPos as a position local
        /// to that chunk.
        /// </summary>
        public OpenBlockEntityAction(Vector3i blockPosition, Vector2i chunkPositon)
        {
            var openBlockEntityAction = new pOpenBlockEntityAction()
            {
                block_index = TDLBlockParser.PackPos(blockPosition),
                chunk_position = new pChunkPosition()
                {
                    x = chunkPositon.X,
                    z = chunkPositon.Z
                }
            };
            Msg.open_block_entity_action = openBlockEntityAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.OPEN_BLOCK_ENTITY_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.open_block_entity_action; }
        }

        public override Enums.GameState RequiredGameState
        {
            get { return Enums.GameState.OnMap; }
        }
    }
}
