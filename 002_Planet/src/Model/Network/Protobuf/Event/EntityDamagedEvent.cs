/*
 * Forwards the target and source ids of a damage message to the event service at MainThread
 * priority. The sub-message must be stored by SetProtoEvent before ProcessEvent reads it.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class EntityDamagedEvent : ProtoEvent
    {
        /// <summary>
        /// Taken from entity_damaged_event. It stays null on a fresh instance.
        /// </summary>
        private pEntityDamagedEvent _event;

        public EntityDamagedEvent() { }

         public override pMessage.Type GetEventType()
        {
            return pMessage.Type.ENTITY_DAMAGED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.entity_damaged_event != null)
            {
                _event = message.entity_damaged_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Argument order is the damaged target first and the damage source second.
            processEventService.ProcessEntityDamagedEvent(_event.target_id, _event.source_id);
        }

        public override ProtoEvent Create()
        {
            return new EntityDamagedEvent();
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }
    }
}
