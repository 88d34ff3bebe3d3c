/*
 * Reports a failed session restore by forwarding its error code to the event service at
 * main-thread priority, with Logging on. SetProtoEvent checks the type and keeps the payload that
 * both ProcessEvent and ToString read.
 */
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class RestoreSessionFailedEvent : ProtoEvent
    {
        private pRestoreUserSessionFailedEvent _event;

        public RestoreSessionFailedEvent()
        { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.RESTORE_USER_SESSION_FAILED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            // When the message lacks this payload, _event keeps its previous value, which is null
            // on a new instance.
            if (message.restore_user_session_failed_event != null)
            {
                _event = message.restore_user_session_failed_event;
            }
        }


        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessRestoreSessionFailedEvent(_event.error_code);
        }

        public override ProtoEvent Create()
        {
            return new RestoreSessionFailedEvent();
        }

        public override Priority EventPriority
        {
            get
            {
                return Priority.MainThread;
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
			// Formats as, for example, RESTORE_USER_SESSION_FAILED_EVENT: [error_code:N].
			return string.Format("{0}: [error_code:{1}]",  
				GetEventType(), 
				_event.error_code);
	    }
    }
}
