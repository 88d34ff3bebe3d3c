/*
 * Turns a PUT_BLOCK_EVENT into a BlockInfo for the event service at High priority. ProcessEvent
 * decodes the block position from block_index and the block type and data bytes from block_tdl
 * through TDLBlockParser. It adds the chunk x and z and passes the result with the placing
 * player's id.
 */
using Planet.Enums.Thread;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Network.Protobuf.Elements;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class PutBlockEvent : ProtoEvent
    {
        private pPutBlockEvent _event;

        public PutBlockEvent()
        {
        }


        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.PUT_BLOCK_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            // ProcessEvent can only run after a payload has been stored here.
            if (message.put_block_event != null)
            {
                _event = message.put_block_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            Planet.Tools.Map.Vector3i coords = TDLBlockParser.ExtractPosition(_event.block_index);
            byte type = TDLBlockParser.ExtractType(_event.block_tdl);
            byte data = TDLBlockParser.ExtractData(_event.block_tdl);

            // The block coordinates and chunk position are narrowed to short. Only the chunk's x
            // and z are used, not its Y.
            var info = new BlockInfo
            {
                x = (short)coords.X,
                y = (short)coords.Y,
                z = (short)coords.Z,
                chunkX = (short) _event.chunk_position.x,
                chunkZ = (short) _event.chunk_position.z,
                BlockData = data,
                blockType = type
            };

            // The player id is cast to int for the service call.
            processEventService.ProcessPutBlockEvent(info,  (int)_event.player_id);
        }

        public override ProtoEvent Create()
        {
            return new PutBlockEvent();
        }

        public override Priority EventPriority
        {
            get
            {
                return Priority.High;
            }
        }
    }
}
