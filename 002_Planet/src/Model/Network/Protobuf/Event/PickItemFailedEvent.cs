/*
 * Reports a failed item pickup. SetProtoEvent stores the PICK_ITEM_FAILED_EVENT payload, and
 * ProcessEvent logs it and passes the entity id to the service's pickup-failure handler at
 * main-thread priority.
 */
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using Planet.Tools;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class PickItemFailedEvent : ProtoEvent
    {
        private pPickItemFailedEvent _event;

        public PickItemFailedEvent(){}

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.PICK_ITEM_FAILED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            if (message.pick_item_failed_event != null)
            {
                _event = message.pick_item_failed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
			// Writes the ToString text, the entity id plus the error code, under the Blocks log
			// component before the service call. The error code appears only in this log, since
			// the service receives just the entity id.
			Logger.Log(Logger.LogComponents.Blocks, ToString());
	        processEventService.ProcessItemPickUpFailedEvent(_event.entity_id);
        }

        public override ProtoEvent Create()
        {
            return new PickItemFailedEvent();
        }


		public override Priority EventPriority
		{
			get
			{
				return Priority.MainThread;
			}
		}

		public override string ToString()
		{
			return "PickItemFailedEvent id: " + _event.entity_id + "; error: " + _event.error_code;
		}
    }
}
