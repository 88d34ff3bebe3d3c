/*
 * Handles a NEIGHBOUR_REMOVED_EVENT by passing the removed player's id to the event service at
 * main-thread priority. The payload stored by SetProtoEvent is the only source of that id.
 */
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;


namespace Planet.Model.Network.Protobuf.Event
{
    class NeighbourRemovedEvent : ProtoEvent
    {
        private pNeighbourRemovedEvent _event;

        public NeighbourRemovedEvent()
        { }


        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.NEIGHBOUR_REMOVED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            if (message.neighbour_removed_event != null)
            {
                _event = message.neighbour_removed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // The id is cast to int before the call. ProcessEvent relies on _event having been set
            // by SetProtoEvent.
            processEventService.ProcessNeighbourRemovedEvent((int)_event.player_id);
        }

        public override ProtoEvent Create()
        {
            return new NeighbourRemovedEvent();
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
