/*
 * Forwards the error code of a failed rented-chunk cleanup to the event service. It overrides
 * neither priority nor logging, so both come from ProtoEvent.
 */
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class CleanupRentedChunksFailedEvent : ProtoEvent
    {
        /// <summary>
        /// Filled by SetProtoEvent when cleanup_rented_chunks_failed_event is present, and null on
        /// a fresh instance.
        /// </summary>
        private pCleanupRentedChunksFailedEvent _event;

        public CleanupRentedChunksFailedEvent() { }

        public override ProtoEvent Create()
        {
            return new CleanupRentedChunksFailedEvent();
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.CLEANUP_RENTED_CHUNKS_FAILED_EVENT;
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Dereferences _event, so SetProtoEvent has to run before this call.
            processEventService.ProcessCleanupRentedChunksFailedEvent(_event.error_code);
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.cleanup_rented_chunks_failed_event != null)
            {
                _event = message.cleanup_rented_chunks_failed_event;
            }
        }
    }
}
