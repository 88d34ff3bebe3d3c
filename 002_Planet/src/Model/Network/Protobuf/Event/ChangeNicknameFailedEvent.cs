/*
 * Reports a failed nickname change by forwarding its error code to the event service at MainThread
 * priority. Logging is fixed on for this event. SetProtoEvent must store the sub-message before
 * ProcessEvent or ToString reads it.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class ChangeNicknameFailedEvent : ProtoEvent
    {
        /// <summary>
        /// Assigned only when the incoming message carries change_nickname_failed_event, so it
        /// stays null on a fresh instance from Create.
        /// </summary>
        private pChangeNicknameFailedEvent _event;

        public ChangeNicknameFailedEvent() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.CHANGE_NICKNAME_FAILED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.change_nickname_failed_event != null) {
                _event = message.change_nickname_failed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Only error_code reaches the service. Any other data in the sub-message is ignored
            // here.
            processEventService.ProcessChangeNicknameFailedEvent(_event.error_code);
        }

        public override ProtoEvent Create()
        {
            return new ChangeNicknameFailedEvent();
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }

        public override bool Logging
        {
            get
            {
                // Always true for this type, so the nickname-failure event is marked for logging.
                return true;
            }
        }

        public override string ToString() {
            // Produces text such as "CHANGE_NICKNAME_FAILED_EVENT: [error_code:3]".
            return string.Format("{0}: [error_code:{1}]",
                                 GetEventType(),
                                 _event.error_code);
        }
    }
}
