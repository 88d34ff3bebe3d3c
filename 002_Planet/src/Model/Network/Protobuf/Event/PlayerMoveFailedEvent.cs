/*
 * Reports a rejected player move to the event service with its error code and the position to roll
 * back to, at main-thread priority. ProcessEvent sends the rollback position as received, while
 * ToString converts it with Chunk.ToWorldPosition for the log text.
 */
using Planet.Enums.Thread;
using Planet.Model.Map;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class PlayerMoveFailedEvent : ProtoEvent
    {
        private pPlayerMoveFailedEvent _event;

        public PlayerMoveFailedEvent()
        {
        }

        public override Priority EventPriority
        {
            get
            {
                return Priority.MainThread;
            }
        }

        public override ProtoEvent Create()
        {
            return new PlayerMoveFailedEvent();
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.PLAYER_MOVE_FAILED_EVENT;
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Requires _event to have been set by SetProtoEvent.
            processEventService.ProcessPlayerMoveFailedEvent(_event.error_code,  _event.rollback_position);
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            if (message.player_move_failed_event != null)
            {
                _event = message.player_move_failed_event;
            }
        }

		public override bool Logging { get { return true; } }
	    
		public override string ToString()
	    {
			// The output has the shape PLAYER_MOVE_FAILED_EVENT: [error_code:X,
			// rollback_position:P], where P is the world position, not the raw protocol value.
			return string.Format("{0}: [error_code:{1}, rollback_position:{2}]",  
				GetEventType(), 
				_event.error_code,
				Chunk.ToWorldPosition(_event.rollback_position));
	    }
    }
}
