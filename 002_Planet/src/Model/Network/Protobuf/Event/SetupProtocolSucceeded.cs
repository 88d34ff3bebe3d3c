/*
 * Passes the protocol_settings of a SETUP_PROTOCOL_SUCCEEDED_EVENT to the event service at
 * main-thread priority. SetProtoEvent checks the message type and keeps the payload that
 * ProcessEvent reads.
 */
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;
using Planet.Enums.Thread;


namespace Planet.Model.Network.Protobuf.Event
{
    class SetupProtocolSucceeded : ProtoEvent
    {
        private pSetupProtocolSucceededEvent _event;

        public SetupProtocolSucceeded()
        { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.SETUP_PROTOCOL_SUCCEEDED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            if (message.setup_protocol_succeeded_event != null)
            {
                _event = message.setup_protocol_succeeded_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessSetupProtocolSucceededEvent(_event.protocol_settings);
        }

        public override ProtoEvent Create()
        {
            return new SetupProtocolSucceeded();
        }

        public override Priority EventPriority
        {
            get
            {
                return Priority.MainThread;
            }
        }

	    /// <summary>
	    /// Logging is on, but ToString is not overridden here, so it falls back to object.ToString,
	    /// which returns the type's full name.
	    /// </summary>
	    public override bool Logging { get { return true; } }
    }
}
