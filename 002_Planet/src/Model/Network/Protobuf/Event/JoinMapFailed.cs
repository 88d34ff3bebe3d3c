/*
 * Reports a failed map join by forwarding its error code to the event service at MainThread
 * priority, with logging on. The sub-message must be stored by SetProtoEvent before ProcessEvent
 * or ToString runs.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class JoinMapFailed : ProtoEvent
    {
        /// <summary>
        /// Set from join_map_failed_event. A fresh instance from Create has it null.
        /// </summary>
        private pJoinMapFailedEvent _event;

        public JoinMapFailed() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.JOIN_MAP_FAILED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.join_map_failed_event != null) {
                _event = message.join_map_failed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Only error_code is sent to the service.
            processEventService.ProcessJoinMapFailed(_event.error_code);
        }

        public override ProtoEvent Create()
        {
            return new JoinMapFailed();
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }

        public override bool Logging
        {
            get
            {
                // Fixed true, so failed joins are flagged for logging.
                return true;
            }
        }

        public override string ToString() {
            // Renders as "JOIN_MAP_FAILED_EVENT: [error_code:N]".
            return string.Format("{0}: [error_code:{1}]",
                                 GetEventType(),
                                 _event.error_code);
        }
    }
}
