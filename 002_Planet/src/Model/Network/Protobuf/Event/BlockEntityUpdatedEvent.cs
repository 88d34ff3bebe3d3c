/*
 * Forwards the entity from a block-entity-updated message to ProcessBlockEntityUpdatedEvent. It
 * does not override EventPriority, so it keeps ProtoEvent's default priority.
 */
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class BlockEntityUpdatedEvent : ProtoEvent
    {
        /// <summary>
        /// Captured by SetProtoEvent when block_entity_updated_event is present. Otherwise it keeps
        /// its prior value.
        /// </summary>
        private pBlockEntityUpdatedEvent _event;

        public BlockEntityUpdatedEvent() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.BLOCK_ENTITY_UPDATED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.block_entity_updated_event != null)
            {
                _event = message.block_entity_updated_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Only the entity field is forwarded, and ProcessEvent depends on SetProtoEvent having
            // run.
            processEventService.ProcessBlockEntityUpdatedEvent(_event.entity);
        }

        public override ProtoEvent Create()
        {
            return new BlockEntityUpdatedEvent();
        }
    }
}
