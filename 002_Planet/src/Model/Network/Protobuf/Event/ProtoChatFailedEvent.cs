/*
 * Reports a failed chat send by forwarding the error code of a CHAT_FAILED_EVENT to the event
 * service at main-thread priority. The payload must have been stored by SetProtoEvent, which also
 * rejects messages of any other type.
 */
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class ProtoChatFailedEvent : ProtoEvent
    {
        private pChatFailedEvent _event;

        public ProtoChatFailedEvent()
        {
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.CHAT_FAILED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            // A message without this payload leaves _event untouched.
            if (message.chat_failed_event != null)
            {
                _event = message.chat_failed_event;
            }
        }


        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessProtoChatFailedEvent(_event.error_code);
        }

        public override ProtoEvent Create()
        {
            return new ProtoChatFailedEvent();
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
