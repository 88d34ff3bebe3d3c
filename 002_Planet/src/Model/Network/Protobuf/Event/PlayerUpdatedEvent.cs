/*
 * Forwards a player's id, armor and skin from a PLAYER_UPDATED_EVENT to the event service at
 * main-thread priority. SetProtoEvent checks the type and stores the payload. ProcessEvent reads
 * it, so the two must be called in that order.
 */
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class PlayerUpdatedEvent : ProtoEvent
    {
        private pPlayerUpdatedEvent _event;

        public PlayerUpdatedEvent()
        { }

        public override ProtoEvent Create()
        {
            return new PlayerUpdatedEvent(); 
        }

        public override pMessage.Type GetEventType()
        { return pMessage.Type.PLAYER_UPDATED_EVENT; }

        public override void ProcessEvent(IProcessEventService processEventService)
        { processEventService.ProcessPlayerUpdatedEvent(_event.player_id, _event.armor, _event.skin); }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            // A null payload leaves _event unchanged.
            if (message.player_updated_event != null)
            {
                _event = message.player_updated_event;
            }
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }
    }
}
