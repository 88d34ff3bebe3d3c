/*
 * Wraps the block-entity-opened message. It stores the sub-message in SetProtoEvent and later
 * hands its block_entity to the event service at MainThread priority. Create returns an empty
 * instance, which needs SetProtoEvent before ProcessEvent.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class BlockEntityOpenedEvent : ProtoEvent
    {
        /// <summary>
        /// Remains null until SetProtoEvent finds a block_entity_opened_event. An absent
        /// sub-message leaves the previous value untouched.
        /// </summary>
        private pBlockEntityOpenedEvent _event;

        public BlockEntityOpenedEvent() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.BLOCK_ENTITY_OPENED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.block_entity_opened_event != null)
            {
                _event = message.block_entity_opened_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Reads _event directly, so the sub-message must already have been stored.
            processEventService.ProcessBlockEntityOpenedEvent(_event.block_entity);
        }

        public override ProtoEvent Create()
        {
            return new BlockEntityOpenedEvent();
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }
    }
}
