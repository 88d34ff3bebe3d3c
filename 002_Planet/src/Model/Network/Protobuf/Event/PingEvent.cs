/*
 * Represents a PING_EVENT with no payload. SetProtoEvent only validates the type, and ProcessEvent
 * calls the service's ping handler with no data at the base Normal priority.
 */
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;


namespace Planet.Model.Network.Protobuf.Event
{
    class PingEvent : ProtoEvent
    {
        public PingEvent()
        { }
   
        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.PING_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            // Nothing is stored from the message.
            CheckMessageType(message);
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessPingEvent();
        }

        public override ProtoEvent Create()
        {
            return new PingEvent();
        }
    }
}
