/*
 * Reports a failed protocol setup to the event service at main-thread priority, with its error
 * code and market_url, and with Logging on. SetProtoEvent validates the type and stores the
 * payload, and ProcessEvent and ToString both read from it.
 */
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;
using Planet.Enums.Thread;


namespace Planet.Model.Network.Protobuf.Event
{
    class SetupProtocolFailed : ProtoEvent
    {
        private pSetupProtocolFailedEvent _event;

        public SetupProtocolFailed()
        { }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessSetupProtocolFailed(_event.error_code, _event.market_url);
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.SETUP_PROTOCOL_FAILED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            // No payload means _event keeps its earlier value, which is null on an instance made
            // by Create.
            if (message.setup_protocol_failed_event != null)
            {
                _event = message.setup_protocol_failed_event;
            }
        }

        public override ProtoEvent Create()
        {
            return new SetupProtocolFailed();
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
			// Formats as, for example, SETUP_PROTOCOL_FAILED_EVENT: [error_code:N, market_url:U].
			return string.Format("{0}: [error_code:{1}, market_url:{2}]",  
				GetEventType(), 
				_event.error_code,
				_event.market_url);
	    }
    }
}
