/*
 * Forwards the error code of an OPEN_BLOCK_ENTITY_FAILED_EVENT to the event service. It overrides
 * neither EventPriority nor Logging, so it keeps the base Normal priority and logging stays off.
 */
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class OpenBlockEntityFailedEvent : ProtoEvent
    {
        private pOpenBlockEntityFailedEvent _event;

        public OpenBlockEntityFailedEvent(){}
        
        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.OPEN_BLOCK_ENTITY_FAILED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            // A missing payload leaves _event as it was; ProcessEvent reads error_code from it.
            if (message.open_block_entity_failed_event != null)
            {
                _event = message.open_block_entity_failed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessOpenBlockEntityFailedEvent(_event.error_code);
        }

        public override ProtoEvent Create()
        {
            return new OpenBlockEntityFailedEvent();
        }
    }
}
