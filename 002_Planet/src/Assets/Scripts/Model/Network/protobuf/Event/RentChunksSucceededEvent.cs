/*
 * Represents a RENT_CHUNKS_SUCCEEDED_EVENT that carries no payload. SetProtoEvent only validates
 * the message type, and ProcessEvent calls the service's success handler with no arguments at
 * main-thread priority.
 */
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Event;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;


namespace Assets.Scripts.Model.Network.protobuf.Event
{
    public class RentChunksSucceededEvent : ProtoEvent
    {
        public RentChunksSucceededEvent()
        {
            
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.RENT_CHUNKS_SUCCEEDED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            // Throws IllegalActionException if message.type is not RENT_CHUNKS_SUCCEEDED_EVENT;
            // nothing else is read from the message.
            CheckMessageType(message);
            //empty event
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessRentChunksSucceededEvent();
        }

        public override ProtoEvent Create()
        {
            return new RentChunksSucceededEvent();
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
