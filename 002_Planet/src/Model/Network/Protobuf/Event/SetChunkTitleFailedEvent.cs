/*
 * Forwards the error code of a SET_CHUNK_TITLE_FAILED_EVENT to the event service at main-thread
 * priority. SetProtoEvent validates the message type and stores the payload that ProcessEvent and
 * ToString read.
 */
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class SetChunkTitleFailedEvent : ProtoEvent
    {
        private pSetChunkTitleFailedEvent _event;

        public SetChunkTitleFailedEvent(){}


        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.SET_CHUNK_TITLE_FAILED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            // A missing payload leaves _event unchanged.
            if (message.set_chunk_title_failed_event != null)
            {
                _event = message.set_chunk_title_failed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessSetChunkTitleFailedEvent(_event.error_code);
        }

        public override ProtoEvent Create()
        {
            return new SetChunkTitleFailedEvent();
        }

        /// <summary>
        /// Builds the text by concatenation, for example SetChunkTitleFailedEvent. Error code: N.
        /// Logging is not overridden, so it stays false.
        /// </summary>
        public override string ToString()
        {
            return "SetChunkTitleFailedEvent. Error code: " + _event.error_code;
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
