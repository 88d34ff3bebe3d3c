/*
 * Reports a successful logout with a parameterless service call at MainThread priority, with
 * logging on. SetProtoEvent only checks the message type and keeps nothing.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class LogoutSucceeded : ProtoEvent
    {
        public LogoutSucceeded() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.LOGOUT_SUCCEEDED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Reads no stored state, so it does not depend on any payload.
            processEventService.ProcessLogoutSucceeded();
        }

        public override ProtoEvent Create()
        {
            return new LogoutSucceeded();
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
