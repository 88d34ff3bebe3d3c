/*
 * Forwards the error code of a LEAVE_MAP_FAILED_EVENT message to ProcessLeaveMapFailedEvent at
 * MainThread priority, and gives a short text form. LeaveMapFailed is bound to the same message
 * type but calls ProcessLeaveMapFailed.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class LeaveMapFailedEvent : ProtoEvent
    {
        /// <summary>
        /// Filled from leave_map_failed_event in SetProtoEvent.
        /// </summary>
        private pLeaveMapFailedEvent _event;

        public LeaveMapFailedEvent() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.LEAVE_MAP_FAILED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.leave_map_failed_event != null)
            {
                _event = message.leave_map_failed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Calls ProcessLeaveMapFailedEvent with only the error code.
            processEventService.ProcessLeaveMapFailedEvent(_event.error_code);
        }

        public override ProtoEvent Create()
        {
            return new LeaveMapFailedEvent();
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }

        public override string ToString()
        {
            // Built by concatenation rather than from GetEventType, for example
            // "LeaveMapFailedEvent [error: 7]".
            return "LeaveMapFailedEvent [error: " + _event.error_code + "]";
        }
    }
}
