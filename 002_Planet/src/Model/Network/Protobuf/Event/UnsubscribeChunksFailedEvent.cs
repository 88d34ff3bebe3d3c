/*
 * Carries a failed chunk unsubscription. SetProtoEvent keeps the unsubscribe_chunks_failed_event
 * payload, and ProcessEvent forwards only its error code, unlike the subscribe failure, which also
 * passes the chunk list.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    internal class UnsubscribeChunksFailedEvent : ProtoEvent
    {
        public UnsubscribeChunksFailedEvent()
        {
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.UNSUBSCRIBE_CHUNKS_FAILED_EVENT;
        }

        /// <summary>
        /// CheckMessageType runs before the payload is read. An absent payload leaves _event
        /// unchanged (null on a new instance), yet ProcessEvent and ToString both read it.
        /// </summary>
        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.unsubscribe_chunks_failed_event != null)
            {
                _event = message.unsubscribe_chunks_failed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessUnsubscribeChunksFailedEvent(_event.error_code);
        }

        public override ProtoEvent Create()
        {
            return new UnsubscribeChunksFailedEvent();
        }

        /// <summary>
        /// Asks for MainThread priority, as the subscribe and teleport events here do.
        /// </summary>
        public override Priority EventPriority { get { return Priority.MainThread; }
        }

        public override bool Logging
        {
            get { return true; }
        }

        public override string ToString()
        {
            return string.Format("{0}: [error_code:{1}]",
                        GetEventType(), _event.error_code);
        }

        private pUnsubscribeChunksFailedEvent _event;
    }
}
