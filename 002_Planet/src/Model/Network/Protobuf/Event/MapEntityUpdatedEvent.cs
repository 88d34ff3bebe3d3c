/*
 * Splits one map-entity-updated message into three outcomes: thrown, added or moved. The choice
 * depends on which fields are set. Every branch converts the entity's chunk-relative position to
 * world space with Chunk.ToWorldPosition before calling the event service, and every branch logs
 * the event's text first. It runs at MainThread priority.
 */
using Planet.Enums.Thread;
using Planet.Model.Map;
using Planet.Service.Network;
using Planet.Tools;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class MapEntityUpdatedEvent : ProtoEvent
    {
        /// <summary>
        /// Captured from map_entity_updated_event in SetProtoEvent. ProcessEvent and ToString both
        /// read it.
        /// </summary>
        private pMapEntityUpdatedEvent _event;

        public MapEntityUpdatedEvent() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.MAP_ENTITY_UPDATED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.map_entity_updated_event != null)
            {
                _event = message.map_entity_updated_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // This general log runs first, and each branch then adds its own tagged log line.
            Logger.Log(Logger.LogComponents.Network, ToString());
			
            // Checked first, so a non-zero source_entity_id selects the thrown path whether or not
            // item_entity is set. For example, source 5 with an item still counts as thrown.
            if (_event.source_entity_id != 0)
            {
                Logger.Log(Logger.LogComponents.Network, "MapEntityThrownEvent!!! " + ToString());
                // The thrown call passes id, world position, item data, type and the source id.
                processEventService.ProcessMapEntityThrownEvent(
                    _event.entity.entity_id,
                    Chunk.ToWorldPosition(_event.entity.position), 
                    _event.entity.item_entity, 
                    _event.entity.type, 
                    _event.source_entity_id);
            }
            else if (_event.entity.item_entity != null)
            {
                Logger.Log(Logger.LogComponents.Network, "MapEntityAddedEvent!!! " + ToString());
                // Reached only when source_entity_id is 0 and item_entity is non-null. It reports
                // a new item entity without a source.
                processEventService.ProcessMapEntityAddedEvent(
                    _event.entity.entity_id,
                    Chunk.ToWorldPosition(_event.entity.position),
                    _event.entity.item_entity,
                    _event.entity.type);
            }
            else
            {
                // Reached when source_entity_id is 0 and item_entity is null, so only the id and
                // new world position are forwarded.
                Logger.Log(Logger.LogComponents.Network, "MapEntityMovedEvent!!! " + ToString());
                processEventService.ProcessMapEntityMovedEvent(
                    _event.entity.entity_id,
                    Chunk.ToWorldPosition(_event.entity.position));
            }
        }

        public override ProtoEvent Create()
        {
            return new MapEntityUpdatedEvent();
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }

        public override string ToString()
        {
            // Includes whether item_entity is null, which together with source_entity_id shows
            // which branch ProcessEvent took. For example, source 0 with item_entity null printing
            // true means moved.
            return "[MapEntityUpdatedEvent] entity_id: "
                   + _event.entity.entity_id
                   + " type: "
                   + _event.entity.type
                   + " position: "
                   + Chunk.ToWorldPosition(_event.entity.position)
                   + " source_player_id: "
                   + _event.source_entity_id
                   + " _event.entity.item_entity is null: "
                   + (_event.entity.item_entity == null);
        }
    }
}
