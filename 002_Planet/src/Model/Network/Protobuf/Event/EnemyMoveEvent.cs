/*
 * Handles PLAYER_MOVE_EVENT messages by passing the moving player's id, position and instant flag
 * to ProcessEnemyMoveEvent. It overrides no priority, so ProtoEvent's default applies.
 */
using Planet.Service.Network;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class EnemyMoveEvent : ProtoEvent
    {
        /// <summary>
        /// Holds the player_move_event sub-message once SetProtoEvent finds it.
        /// </summary>
        private pPlayerMoveEvent _event;

        public EnemyMoveEvent() { }

        public override ProtoEvent Create()
        {
            return new EnemyMoveEvent();
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.PLAYER_MOVE_EVENT;
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // The position goes over as the raw protocol object, and any conversion is left to the
            // service.
            processEventService.ProcessEnemyMoveEvent(_event.player_id, _event.player_position, _event.is_instant);
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.player_move_event != null)
            {
                _event = message.player_move_event;
            }
        }

        public override string ToString() {
            // Splits the position for display into a chunk coordinate built from chunk x/z and an
            // in-chunk Vector3 built from x/y/z. For example, chunk (1,2) and point (0.5,3,4)
            // print as two separate values.
            return string.Format(
                "{0}: [player_id:{1}; chunk_position:{2}; position_in_chunk:{3}; is_instant:{4}]",
                GetEventType(),
                _event.player_id,
                new Vector2i(_event.player_position.chunk_position.x, _event.player_position.chunk_position.z),
                new UnityEngine.Vector3(_event.player_position.x, _event.player_position.y, _event.player_position.z),
                _event.is_instant);
        }
    }
}
