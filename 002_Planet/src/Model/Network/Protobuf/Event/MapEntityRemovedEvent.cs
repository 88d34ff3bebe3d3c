/*
 * Handles removal of a map entity. When the message names a player, it is reported as that player
 * picking the item up; otherwise it is reported as a plain removal. Both paths run at MainThread
 * priority after logging the event's text.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using Planet.Tools;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class MapEntityRemovedEvent : ProtoEvent
    {
        /// <summary>
        /// Taken from map_entity_removed_event in SetProtoEvent.
        /// </summary>
        private pMapEntityRemovedEvent _event;

        public MapEntityRemovedEvent() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.MAP_ENTITY_REMOVED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.map_entity_removed_event != null)
            {
                _event = message.map_entity_removed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Logs before branching, so both outcomes leave the same record.
            Logger.Log(Logger.LogComponents.Network, ToString());

            // A player_id of 0 means no picker. For example, id 42 with player_id 7 becomes
            // ProcessItemPickedUpEvent(42, 7), while id 42 with player_id 0 becomes
            // ProcessMapEntityRemovedEvent(42).
            if (_event.player_id != 0)
            {
                processEventService.ProcessItemPickedUpEvent(_event.id, _event.player_id);
            }
            else
            {
                processEventService.ProcessMapEntityRemovedEvent(_event.id);
            }
        }

        public override ProtoEvent Create()
        {
            return new MapEntityRemovedEvent();
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }

        public override string ToString()
        {
            // Prints both ids, for example "MapEntityRemovedEvent id: 42; player_id: 0".
            return "MapEntityRemovedEvent id: " + _event.id + "; player_id: " + _event.player_id;
        }
    }
}
