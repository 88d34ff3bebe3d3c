/*
 * Carries a successful map join to the event service, passing the player's info and the tick at
 * MainThread priority, with logging on. ToString converts the player's chunk-relative position to
 * a world position through Chunk.ToWorldPosition for display.
 */
using Planet.Enums.Thread;
using Planet.Model.Map;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class JoinMapSucceeded : ProtoEvent
    {
        /// <summary>
        /// Assigned from join_map_succeeded_event in SetProtoEvent.
        /// </summary>
        private pJoinMapSucceededEvent _event;

        public JoinMapSucceeded() { }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }

        public override ProtoEvent Create()
        {
            return new JoinMapSucceeded();
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.JOIN_MAP_SUCCEEDED_EVENT;
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Passes player_info whole, together with the tick.
            processEventService.ProcessJoinMapSucceeded(_event.player_info, _event.tick);
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.join_map_succeeded_event != null)
            {
                _event = message.join_map_succeeded_event;
            }
        }

        public override bool Logging
        {
            get
            {
                return true;
            }
        }

        public override string ToString()
        {
            // Shows the converted world position rather than the raw protocol position, for
            // example "[player_position:(x, y, z), tick:120]".
            return string.Format("{0}: [player_position:{1}, tick:{2}]",
                                 GetEventType(),
                                 Chunk.ToWorldPosition(_event.player_info.position),
                                 _event.tick);
        }
    }
}
