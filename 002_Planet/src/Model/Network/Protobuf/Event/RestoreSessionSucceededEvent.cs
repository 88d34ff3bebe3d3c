/*
 * Passes the restored account info, the is_on_map flag and the session secret from a
 * RESTORE_USER_SESSION_SUCCEEDED_EVENT to the event service at main-thread priority, with Logging
 * on. All three values come from the payload stored by SetProtoEvent.
 */
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class RestoreSessionSucceededEvent : ProtoEvent
    {
        private pRestoreUserSessionSucceededEvent _event;

        public RestoreSessionSucceededEvent()
        {}

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.RESTORE_USER_SESSION_SUCCEEDED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            if (message.restore_user_session_succeeded_event != null)
            {
                _event = message.restore_user_session_succeeded_event;
            }
        }


        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // The values are forwarded unchanged, in this order.
            processEventService.ProcessRestoreSessionSucceededEvent(_event.user_account_info, _event.is_on_map,
                                                                    _event.session_secret);
        }

        public override ProtoEvent Create()
        {
            return new RestoreSessionSucceededEvent();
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
			// Prints only the user id and is_on_map, leaving session_secret out of the text.
			// Reading user_id requires user_account_info to be non-null.
			return string.Format("{0}: [user_id:{1}, is_on_map:{2}]",  
				GetEventType(), 
				_event.user_account_info.user_id,
				_event.is_on_map);
	    }
    }
}
