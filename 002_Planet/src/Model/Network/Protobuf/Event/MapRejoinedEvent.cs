/*
 * Carries a map rejoin to the event service at MainThread priority, with logging on. It passes the
 * player's info, the list of subscribed chunks and the tick from the sub-message stored by
 * SetProtoEvent.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class MapRejoinedEvent : ProtoEvent
    {
        /// <summary>
        /// Assigned from map_rejoined_event. A fresh instance from Create has it null.
        /// </summary>
        private pMapRejoinedEvent _event;

        public MapRejoinedEvent() { }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.map_rejoined_event != null)
            {
                _event = message.map_rejoined_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Unlike JoinMapSucceeded, it also forwards subscribed_chunks, so the service receives
            // the chunk subscriptions along with player info and tick.
            processEventService.ProcessMapRejoinedEvent(_event.player_info, _event.subscribed_chunks, _event.tick);
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.MAP_REJOINED_EVENT;
        }

        public override ProtoEvent Create()
        {
            return new MapRejoinedEvent();
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }

        public override bool Logging
        {
            get
            {
                // Fixed true, so rejoins are flagged for logging.
                return true;
            }
        }
    }
}
