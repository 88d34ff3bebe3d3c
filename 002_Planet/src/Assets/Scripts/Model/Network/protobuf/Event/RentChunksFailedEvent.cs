/*
 * Wraps a server RENT_CHUNKS_FAILED_EVENT message and forwards its error code to the event service
 * at main-thread priority. SetProtoEvent first checks the message type and then keeps the payload.
 * ProcessEvent reads that payload, so SetProtoEvent must have stored one before it runs.
 */
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Event;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;


namespace Assets.Scripts.Model.Network.protobuf.Event
{
    public class RentChunksFailedEvent : ProtoEvent
    {
        private pRentChunksFailedEvent _event;

        public RentChunksFailedEvent()
        {
            
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.RENT_CHUNKS_FAILED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            // A null payload leaves _event unchanged, which is null on a fresh instance from
            // Create.
            if (message.rent_chunks_failed_event != null)
            {
                _event = message.rent_chunks_failed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessRentChunksFailedEvent(_event.error_code);
        }

        public override ProtoEvent Create()
        {
            return new RentChunksFailedEvent();
        }

        public override Priority EventPriority
        {
            get
            {
                return Priority.MainThread;
            }
        }
    }
}
