/*
 * Forwards the error code of a LEAVE_MAP_FAILED_EVENT message to ProcessLeaveMapFailed at
 * MainThread priority. LeaveMapFailedEvent reports the same message type but calls
 * ProcessLeaveMapFailedEvent instead.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class LeaveMapFailed : ProtoEvent
    {
        /// <summary>
        /// Set from leave_map_failed_event when present.
        /// </summary>
        private pLeaveMapFailedEvent _event;

        public LeaveMapFailed() { }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.leave_map_failed_event != null) {
                _event = message.leave_map_failed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Calls ProcessLeaveMapFailed, not the ...Event variant.
            processEventService.ProcessLeaveMapFailed(_event.error_code);
        }

        public override pMessage.Type GetEventType() {
            return pMessage.Type.LEAVE_MAP_FAILED_EVENT;
        }

        public override ProtoEvent Create()
        {
            return new LeaveMapFailed();
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }
    }
}
