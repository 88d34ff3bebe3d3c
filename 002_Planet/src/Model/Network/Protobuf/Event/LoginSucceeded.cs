/*
 * Passes a successful login's whole sub-message to the event service at MainThread priority, with
 * logging on. It keeps the base ToString, so the sub-message's content is not shown in text form.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class LoginSucceeded : ProtoEvent
    {
        /// <summary>
        /// Assigned from login_succeeded_event in SetProtoEvent.
        /// </summary>
        private pLoginSucceededEvent _event;

        public LoginSucceeded() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.LOGIN_SUCCEEDED_EVENT;
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // The entire sub-message goes to the service unchanged.
            processEventService.ProcessLoginSucceeded(_event);
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.login_succeeded_event != null)
            {
                _event = message.login_succeeded_event;
            }
        }

        public override ProtoEvent Create()
        {
            return new LoginSucceeded();
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }

        public override bool Logging
        {
            get
            {
                // Fixed true, so successful logins are flagged for logging.
                return true;
            }
        }
    }
}
