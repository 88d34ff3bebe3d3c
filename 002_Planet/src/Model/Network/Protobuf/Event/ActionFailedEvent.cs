/*
 * Converts the server's action-failed message into a call on IProcessEventService, passing the
 * failed action's type and its error code. SetProtoEvent must run before ProcessEvent or ToString,
 * because both read the sub-message it stores.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using Planet.Tools;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class ActionFailedEvent : ProtoEvent
    {
        /// <summary>
        /// Set by SetProtoEvent only when the message carries an action_failed_event. If that
        /// sub-message is absent, any earlier value stays in place.
        /// </summary>
        private pActionFailedEvent _event;

        public ActionFailedEvent() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.ACTION_FAILED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.action_failed_event != null)
            {
                _event = message.action_failed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Passes action_type first and error_code second, which is the reverse of the order
            // that ToString prints them in.
            processEventService.ProcessActionFailedEvent(
                _event.action_type,
                _event.error_code);
        }

        public override ProtoEvent Create()
        {
            return new ActionFailedEvent();
        }

        public override Priority EventPriority
        {
            // Fixed at MainThread. Event classes that leave this property alone keep whatever
            // ProtoEvent supplies.
            get { return Priority.MainThread; }
        }

        public override bool Logging
        {
            get
            {
                return true;
            }
        }

        public override string ToString()
        {
            // Output looks like "ACTION_FAILED_EVENT: [error_code:2, action_type:5]", because
            // GetEventType prints as its enum name.
            return string.Format("{0}: [error_code:{1}, action_type:{2}]",
                                 GetEventType(),
                                 _event.error_code,
                                 _event.action_type);
        }
    }
}
