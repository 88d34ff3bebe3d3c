/*
 * Passes the player_info carried by a PLAYER_INFO_UPDATED_EVENT to the service's
 * update-player-info handler at main-thread priority. SetProtoEvent validates the message type and
 * keeps the payload that ProcessEvent later reads.
 */
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class PlayerInfoUpdatedEvent : ProtoEvent
    {
        private pPlayerInfoUpdatedEvent _event;

        public PlayerInfoUpdatedEvent()
        {
            
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.PLAYER_INFO_UPDATED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            // Without a payload, the field is left untouched.
            if (message.player_info_updated_event != null)
            {
                _event = message.player_info_updated_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // The player_info object from the stored payload is passed as is, without conversion.
            processEventService.ProcessUpdatePlayerInfoEvent(_event.player_info);
        }

        public override ProtoEvent Create()
        {
            return new PlayerInfoUpdatedEvent();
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
