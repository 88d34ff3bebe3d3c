/*
 * Forwards the player_position of a POSITION_CHANGED_EVENT to the event service as received,
 * without the Chunk.ToWorldPosition conversion used elsewhere in these events.
 */
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;


namespace Planet.Model.Network.Protobuf.Event
{
    class PositionChangedEvent : ProtoEvent
    {
        private pPositionChangedEvent _event;

        public PositionChangedEvent()
        { }


        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.POSITION_CHANGED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            if (message.position_changed_event != null)
            {
                _event = message.position_changed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Needs _event to have been set by SetProtoEvent.
            processEventService.ProcessPositionChangedEvent(_event.player_position);
        }

        public override ProtoEvent Create()
        {
            return new PositionChangedEvent();
        }

        public override Priority EventPriority
        {
            get
            {
                // Uses High priority, unlike the MainThread priority most of these events use;
                // PutBlockEvent is the only other one set to High.
                return Priority.High;
            }
        }
    }
}
