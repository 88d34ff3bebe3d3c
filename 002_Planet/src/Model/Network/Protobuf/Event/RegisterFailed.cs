/*
 * Reports a failed registration to the event service at main-thread priority, with its error code
 * and the server's suggested nicknames. The stored payload feeds both ProcessEvent and the
 * ToString text, and Logging is on.
 */
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;
using System;
using Planet.Enums.Thread;


namespace Planet.Model.Network.Protobuf.Event
{
    class RegisterFailed : ProtoEvent
    {
        private pRegisterFailedEvent _event;

        public RegisterFailed()
        { }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            if (message.register_failed_event != null)
            {
                _event = message.register_failed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // The suggested_nicknames collection is passed as received.
            processEventService.ProcessRegisterFailed(_event.error_code, _event.suggested_nicknames);
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.REGISTER_FAILED_EVENT;
        }


        public override ProtoEvent Create()
        {
            return new RegisterFailed();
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
			// Nicknames are joined with " ; ", so [a, b] prints as a ; b, and an empty list prints
			// nothing after the colon.
			return string.Format("{0}: [error_code:{1}, suggested_nicknames:{2}]",  
				GetEventType(), 
				_event.error_code,
				string.Join(" ; ", _event.suggested_nicknames.ToArray()));
	    }
    }
}
