/*
 * Passes the reason from a REMOTE_LOGOUT_EVENT to the event service. It keeps the base Normal
 * priority but turns Logging on.
 */
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;


namespace Planet.Model.Network.Protobuf.Event
{
	class RemoteLogoutEvent : ProtoEvent
	{
		private pRemoteLogoutEvent _event;

		public RemoteLogoutEvent()
		{
		}

		public override pMessage.Type GetEventType()
		{
			return pMessage.Type.REMOTE_LOGOUT_EVENT;
		}
        
		public override void SetProtoEvent(pMessage message)
		{
			CheckMessageType(message);
			// Without a payload, _event stays as it was.
			if (message.remote_logout_event != null)
			{
				_event = message.remote_logout_event;
			}
		}

		public override void ProcessEvent(IProcessEventService processEventService)
		{
			processEventService.ProcessRemoteLogoutEvent(_event.reason);
		}

		public override ProtoEvent Create()
		{
			return new RemoteLogoutEvent();
		}

        public override bool Logging { get { return true; } }

		/// <summary>
		/// Prints text such as REMOTE_LOGOUT_EVENT: reason:R. It reads _event, so a payload must
		/// have been stored.
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0}: reason:{1}",  
				GetEventType(), 
				_event.reason);
		}
	}
}
