/*
 * Signals a successful rented-chunk cleanup with a parameterless call to the event service. The
 * message is only checked, never read. Priority and logging stay at ProtoEvent's defaults.
 */
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class CleanupRentedChunksSucceededEvent : ProtoEvent
    {
        public CleanupRentedChunksSucceededEvent() { }

        public override ProtoEvent Create()
        {
            return new CleanupRentedChunksSucceededEvent();
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.CLEANUP_RENTED_CHUNKS_SUCCEEDED_EVENT;
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessCleanupRentedChunksSucceededEvent();
        }

        public override void SetProtoEvent(pMessage message)
        {
            // Stores nothing, because success carries no data this class uses.
            CheckMessageType(message);
        }
    }
}
