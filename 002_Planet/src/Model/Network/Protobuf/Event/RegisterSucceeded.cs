/*
 * Handles a successful registration by passing the login credentials from a
 * REGISTER_SUCCEEDED_EVENT to the event service at main-thread priority. ProcessEvent picks the
 * guest or FACEBOOK credentials by the payload's type and sends the other argument as null.
 * ToString prints the credential fields, and Logging is on.
 */
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;
using Planet.Enums.Thread;


namespace Planet.Model.Network.Protobuf.Event
{
    class RegisterSucceeded : ProtoEvent
    {
        private pRegisterSucceededEvent _event;

        public RegisterSucceeded()
        { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.REGISTER_SUCCEEDED_EVENT;
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Only GUEST and FACEBOOK are handled; any other credentials type makes no service
            // call.
            switch (_event.type)
            {
                case pCredentialsType.GUEST:
                    // Guest credentials go in the second argument, with the first left null.
                    processEventService.ProcessRegisterSucceeded(null, _event.guest_login_credentials);
                    break;
                case pCredentialsType.FACEBOOK:
                    processEventService.ProcessRegisterSucceeded(_event.facebook_login_credentials, null);
                    break;
            }
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            if (message.register_succeeded_event != null)
            {
                _event = message.register_succeeded_event;
            }
        }

        public override ProtoEvent Create()
        {
            return new RegisterSucceeded(); 
        }

        public override Priority EventPriority
        {
            get
            {
                return Priority.MainThread;
            }
        }

	    public override bool Logging { get { return true; } }

	    public override string ToString()
	    {
		    // The choice here depends on whether guest credentials are present, not on
		    // _event.type. When they are null, the FACEBOOK fields are printed, so
		    // facebook_login_credentials must then be set.
		    if(_event.guest_login_credentials != null)
		    {
				return string.Format("{0}: guest_login_credentials [id:{1}, device_id:{2}]",  
					GetEventType(), 
					_event.guest_login_credentials.id,
					_event.guest_login_credentials.device_id);
		    }
		    else
		    {
				return string.Format("{0}: facebook_login_credentials [id:{1}, device_id:{2}, facebook_id:{3}]",  
					GetEventType(), 
					_event.facebook_login_credentials.id,
					_event.facebook_login_credentials.device_id,
					_event.facebook_login_credentials.facebook_id);
		    }
	    }
    }
}
