/*
 * Builds a put_block_action that places a block of a given type and data value. The block is
 * addressed by chunk position plus a packed in-chunk index, and type and data are combined by
 * TDLBlockParser into one block_tdl int.
 */
using protocol;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.Model.Network.Protobuf.Elements;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class PutBlockAction : ProtoAction
    {
        public PutBlockAction(Vector3i blockPosition, Vector2i chunkPositon, byte blockType, byte blockData)
        {
            var putBlockAction = new pPutBlockAction()
            {
                chunk_position = new pChunkPosition()
                {
                    x = chunkPositon.X,
                    z = chunkPositon.Z
                },
                block_tdl = TDLBlockParser.PackTDL(blockType, blockData),
                block_index = TDLBlockParser.PackPos(blockPosition)
            };
            Msg.put_block_action = putBlockAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.PUT_BLOCK_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.put_block_action; }
        }

        public override Enums.GameState RequiredGameState
        {
            get { return Enums.GameState.OnMap; }
        }
    }
}
