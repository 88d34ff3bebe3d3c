/*
 * Reports a failed chunk subscription from the server. ProtoEventParser makes a fresh instance
 * through Create, and SetProtoEvent takes the subscribe_chunks_failed_event payload out of the
 * envelope. ProcessEvent then hands the error code and the subscribed chunk list to the event
 * service. The event asks for MainThread priority and has logging on.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    internal class SubscribeChunksFailedEvent : ProtoEvent
    {
        public SubscribeChunksFailedEvent()
        {
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.SUBSCRIBE_CHUNKS_FAILED_EVENT;
        }

        /// <summary>
        /// The payload is stored only when present. Otherwise _event keeps its old value, which is
        /// null on a fresh instance, and both ProcessEvent and ToString read it.
        /// </summary>
        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.subscribe_chunks_failed_event != null)
            {
                _event = message.subscribe_chunks_failed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessSubscribeChunksFailedEvent(_event.error_code, _event.subscribed_chunks);
        }

        public override ProtoEvent Create()
        {
            return new SubscribeChunksFailedEvent();
        }

        public override Priority EventPriority { get { return Priority.MainThread; } }
        public override bool Logging { get { return true; } }

        public override string ToString()
        {
            return string.Format("{0}: [error_code:{1}]",
                        GetEventType(), _event.error_code);
        }

        private pSubscribeChunksFailedEvent _event;
    }
}
