/*
 * Turns a block-entity-closed message into a call to ProcessEntityClosedEvent. SetProtoEvent only
 * calls CheckMessageType and keeps nothing from the message, so ProcessEvent behaves the same
 * whatever the message held.
 */
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class BlockEntityClosedEvent : ProtoEvent
    {
        public BlockEntityClosedEvent() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.BLOCK_ENTITY_CLOSED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessEntityClosedEvent();
        }

        public override ProtoEvent Create()
        {
            return new BlockEntityClosedEvent();
        }
    }
}
