/*
 * Forwards the error code of a failed hand action to the event service at MainThread priority,
 * with logging switched on. ProcessEvent and ToString both read the sub-message stored by
 * SetProtoEvent.
 */
using System;
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class HandActionFailedEvent : ProtoEvent
    {
        /// <summary>
        /// Set only when hand_action_failed_event is present in the message.
        /// </summary>
        private pHandActionFailedEvent _event;

        public HandActionFailedEvent() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.HAND_ACTION_FAILED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.hand_action_failed_event != null)
            {
                _event = message.hand_action_failed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Only error_code reaches the service.
            processEventService.ProcessHandActionFailedEvent(_event.error_code);
        }

        public override ProtoEvent Create()
        {
            return new HandActionFailedEvent();
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }

        public override bool Logging
        {
            get
            {
                // Fixed true, so failed hand actions are flagged for logging.
                return true;
            }
        }

        public override string ToString()
        {
            // Produces text such as "HAND_ACTION_FAILED_EVENT: [error_code:4]".
            return string.Format("{0}: [error_code:{1}]",
                                 GetEventType(),
                                 _event.error_code);
        }
    }
}
