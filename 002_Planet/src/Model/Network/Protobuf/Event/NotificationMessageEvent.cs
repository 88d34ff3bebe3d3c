/*
 * Delivers a server notification text to the event service at main-thread priority. The payload
 * kept by SetProtoEvent supplies the text both to ProcessEvent and to ToString.
 */
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;


namespace Planet.Model.Network.Protobuf.Event
{
    class NotificationMessageEvent : ProtoEvent
    {
        private pNotificationMessageEvent _event;

        public NotificationMessageEvent()
        {
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.NOTIFICATION_MESSAGE_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            if (message.notification_message_event != null)
            {
                _event = message.notification_message_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessNotificationMessageEvent(_event.message);
        }

        public override ProtoEvent Create()
        {
            return new NotificationMessageEvent();
        }

        public override Priority EventPriority
        {
            get
            {
                return Priority.MainThread;
            }
        }

	    /// <summary>
	    /// Logging is switched on for this event, unlike the base default of false.
	    /// </summary>
	    public override bool Logging
	    {
		    get
		    {
			    return true;
		    }
	    }

	    /// <summary>
	    /// Formats the event type followed by the text, for example NOTIFICATION_MESSAGE_EVENT:
	    /// [message: hello]. It reads _event, so it needs a stored payload.
	    /// </summary>
	    public override string ToString()
	    {
			return string.Format("{0}: [message: {1}]",  
				GetEventType(), 
				_event.message);
	    }
    }
}
