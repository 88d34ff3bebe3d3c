/*
 * Carries a failed teleport reply. SetProtoEvent picks the teleport_failed_event payload out of
 * the envelope, and ProcessEvent passes only its error code to the event service. The event uses
 * MainThread priority and has logging on.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    internal class TeleportFailedEvent : ProtoEvent
    {
        public TeleportFailedEvent()
        {
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.TELEPORT_FAILED_EVENT;
        }

        /// <summary>
        /// An instance from Create must go through this before ProcessEvent or ToString, because
        /// both read _event; an envelope without this payload leaves _event null.
        /// </summary>
        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.teleport_failed_event != null)
            {
                _event = message.teleport_failed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessTeleportFailedEvent(_event.error_code);
        }

        public override ProtoEvent Create()
        {
            return new TeleportFailedEvent();
        }

        public override Priority EventPriority { get { return Priority.MainThread; }
        }

        public override bool Logging
        {
            get { return true; }
        }

        public override string ToString()
        {
            return string.Format("{0}: [error_code:{1}]",
                GetEventType(), _event.error_code);
        }

        private pTeleportFailedEvent _event;
    }
}
