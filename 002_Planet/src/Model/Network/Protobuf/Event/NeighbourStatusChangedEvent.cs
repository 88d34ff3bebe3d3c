/*
 * Carries a NEIGHBOUR_STATUS_CHANGED_EVENT. After SetProtoEvent checks the type and keeps the
 * payload, ProcessEvent reports the player id and its alive flag to the event service unchanged.
 * The priority is main-thread rather than the base class's Normal.
 */
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;
using System;

namespace Planet.Model.Network.Protobuf.Event
{
    public class NeighbourStatusChangedEvent : ProtoEvent
    {
        private pNeighbourStatusChangedEvent _event;

        public NeighbourStatusChangedEvent()
        {
            
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.NEIGHBOUR_STATUS_CHANGED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            // When the message has no payload, _event keeps whatever it held, which is null for an
            // instance made by Create. ProcessEvent needs it to be set.
            if (message.neighbour_status_changed_event != null)
            {
                _event = message.neighbour_status_changed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessNeighbourStatusChangedEvent(_event.player_id, _event.is_alive);
        }

        public override ProtoEvent Create()
        {
            return new NeighbourStatusChangedEvent();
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
