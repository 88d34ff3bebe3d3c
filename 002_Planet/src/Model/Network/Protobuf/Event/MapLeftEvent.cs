/*
 * Reports that the map was left, using a parameterless service call at MainThread priority with
 * logging on. SetProtoEvent only checks the message type and keeps no payload.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class MapLeftEvent : ProtoEvent
    {
        public MapLeftEvent() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.MAP_LEFT_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Uses no stored data, so the message content does not matter here.
            processEventService.ProcessMapLeftEvent();
        }

        public override ProtoEvent Create()
        {
            return new MapLeftEvent();
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }

        public override bool Logging
        {
            get
            {
                return true;
            }
        }
    }
}
