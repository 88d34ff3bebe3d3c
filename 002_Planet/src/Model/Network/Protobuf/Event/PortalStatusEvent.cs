/*
 * Passes the portal's availability flag from a PORTAL_STATUS_EVENT to the event service at
 * main-thread priority. The flag is read from the payload that SetProtoEvent stored after checking
 * the message type.
 */
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class PortalStatusEvent : ProtoEvent
    {
        private pPortalStatusEvent _event;

        public PortalStatusEvent()
        { }


        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.PORTAL_STATUS_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            // When the message carries no payload, the earlier _event stays in place.
            if (message.portal_status_event != null)
            {
                _event = message.portal_status_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // is_available is forwarded unchanged as the only argument; no other payload field is
            // read.
            processEventService.ProcessPortalStatusEvent(_event.is_available);
        }

        public override ProtoEvent Create()
        {
            return new PortalStatusEvent();
        }

        public override Priority EventPriority
        {
            get
            {
                return Priority.MainThread;
            }
        }
    }
}
