/*
 * Passes a failed login's whole sub-message to the event service at MainThread priority, with
 * logging on. ToString prints only the error code.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class LoginFailed : ProtoEvent
    {
        /// <summary>
        /// Set from login_failed_event. It stays null on a fresh instance.
        /// </summary>
        private pLoginFailedEvent _event;

        public LoginFailed() { }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.login_failed_event != null) {
                _event = message.login_failed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Hands over the entire sub-message, so the service chooses which fields to use.
            processEventService.ProcessLoginFailed(_event);
        }

        public override pMessage.Type GetEventType() {
            return pMessage.Type.LOGIN_FAILED_EVENT;
        }

        public override ProtoEvent Create()
        {
            return new LoginFailed();
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }

        public override bool Logging
        {
            get
            {
                // Fixed true, so login failures are flagged for logging.
                return true;
            }
        }

        public override string ToString()
        {
            // Renders as "LOGIN_FAILED_EVENT: [error_code:N]".
            return string.Format("{0}: [error_code:{1}]",
                                 GetEventType(),
                                 _event.error_code);
        }
    }
}
