/*
 * Carries a successful teleport reply. SetProtoEvent stores the payload, and ProcessEvent forwards
 * the new player position to the event service. ToString shows only the chunk coordinates of that
 * position.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    internal class TeleportSucceededEvent : ProtoEvent
    {
        public TeleportSucceededEvent()
        {
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.TELEPORT_SUCCEEDED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.teleport_succeeded_event != null)
            {
                _event = message.teleport_succeeded_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessTeleportSucceededEvent(_event.player_position);
        }

        public override ProtoEvent Create()
        {
            return new TeleportSucceededEvent();
        }

        public override Priority EventPriority { get { return Priority.MainThread; }
        }

        public override bool Logging
        {
            get { return true; }
        }

        public override string ToString()
        {
            // Only the x and z of the chunk position are used, packed into a Vector2i. For x=3 and
            // z=-2, the log line shows the Vector2i made from 3 and -2 after the event type. This
            // needs both player_position and its chunk_position to be set.
            return string.Format("{0}: [chunk_position: {1}]",
                GetEventType(),
                new Vector2i(_event.player_position.chunk_position.x, _event.player_position.chunk_position.z));
        }

        private pTeleportSucceededEvent _event;
    }
}
