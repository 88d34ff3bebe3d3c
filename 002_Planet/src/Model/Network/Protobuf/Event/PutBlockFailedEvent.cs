/*
 * Forwards the error code of a rejected block placement to the event service at main-thread
 * priority. SetProtoEvent validates the message type and stores the payload, and ProcessEvent and
 * ToString both read its error_code.
 */
using Planet.Enums.Thread;
using Planet.Model.Map;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;


namespace Planet.Model.Network.Protobuf.Event
{
    public class PutBlockFailedEvent : ProtoEvent
    {
        private pPutBlockFailedEvent _event;

        public PutBlockFailedEvent()
        {
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.PUT_BLOCK_FAILED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            // A null payload leaves _event unchanged.
            if (message.put_block_failed_event != null)
            {
                _event = message.put_block_failed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessPutBlockFailedEvent(_event.error_code);
        }

        public override ProtoEvent Create()
        {
            return new PutBlockFailedEvent();
        }

        public override Priority EventPriority
        {
            get
            {
                return Priority.MainThread;
            }
        }

		/// <summary>
		/// Logging is turned on for this event; ToString formats it as, for example,
		/// PUT_BLOCK_FAILED_EVENT: [error_code:N].
		/// </summary>
		public override bool Logging { get { return true; } }
	    
		public override string ToString()
	    {
			return string.Format("{0}: [error_code:{1}]",  
				GetEventType(), 
				_event.error_code);
	    }

    }
}
