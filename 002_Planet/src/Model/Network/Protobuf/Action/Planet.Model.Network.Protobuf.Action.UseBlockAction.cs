/*
 * Builds a use_block_action that addresses one block by chunk position plus the in-chunk index
 * packed by TDLBlockParser.PackPos. It is only valid while OnMap.
 */
using protocol;
using Planet.Tools.Map;
using Planet.Model.Network.Protobuf.Elements;
using Planet.Tools;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class UseBlockAction : ProtoAction
    {
        /// <summary>
        /// The order is block then chunk, as in OpenBlockEntityAction; blockPosition is packed as a
        /// position local to that chunk.
        /// </summary>
        public UseBlockAction(Vector3i blockPosition, Vector2i chunkPositon)
        {
            var useBlockAction = new pUseBlockAction()
            {
                chunk_position = new pChunkPosition()
                {
                    x = chunkPositon.X,
                    z = chunkPositon.Z
                },
                block_index = TDLBlockParser.PackPos(blockPosition)
            };
            Msg.use_block_action = useBlockAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.USE_BLOCK_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.use_block_action; }
        }

        public override Enums.GameState RequiredGameState
        {
            get { return Enums.GameState.OnMap; }
        }
    }
}
