/*
 * Forwards a chat message and its sender's player id from a CHAT_EVENT to the event service. It
 * does not override EventPriority, so it runs at the base Normal priority, while
 * ProtoChatFailedEvent uses MainThread.
 */
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class ProtoChatEvent : ProtoEvent
    {
        private pChatEvent _event;

        public ProtoChatEvent()
        {
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.CHAT_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            if (message.chat_event != null)
            {
                _event = message.chat_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Both values come from the payload stored by SetProtoEvent.
            processEventService.ProcessProtoChatEvent(_event.player_id, _event.message);
        }

        public override ProtoEvent Create()
        {
            return new ProtoChatEvent();
        }
    }
}
