/*
 * Forwards the error code of a failed skin change to the event service. It runs at MainThread
 * priority with logging on. ProcessEvent and ToString both depend on SetProtoEvent having stored
 * the sub-message first.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class ChangeSkinFailedEvent : ProtoEvent
    {
        /// <summary>
        /// Stored by SetProtoEvent when change_skin_failed_event is present. A missing sub-message
        /// leaves the previous value.
        /// </summary>
        private pChangeSkinFailedEvent _event;

        public ChangeSkinFailedEvent() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.CHANGE_SKIN_FAILED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.change_skin_failed_event != null) {
                _event = message.change_skin_failed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Only error_code is passed along.
            processEventService.ProcessChangeSkinFailedEvent(_event.error_code);
        }

        public override ProtoEvent Create()
        {
            return new ChangeSkinFailedEvent();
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

        public override string ToString() {
            // Renders as "CHANGE_SKIN_FAILED_EVENT: [error_code:N]", using the enum name of the
            // event type.
            return string.Format("{0}: [error_code:{1}]",
                                 GetEventType(),
                                 _event.error_code);
        }
    }
}
