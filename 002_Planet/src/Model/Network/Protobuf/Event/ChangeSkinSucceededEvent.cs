/*
 * Passes the skin from a successful skin change to the event service at MainThread priority, with
 * logging switched on. It keeps the base ToString, because it does not override it.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class ChangeSkinSucceededEvent : ProtoEvent
    {
        /// <summary>
        /// Assigned from change_skin_succeeded_event in SetProtoEvent. It stays null on a fresh
        /// instance until then.
        /// </summary>
        private pChangeSkinSucceededEvent _event;

        public ChangeSkinSucceededEvent() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.CHANGE_SKIN_SUCCEEDED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.change_skin_succeeded_event != null)
            {
                _event = message.change_skin_succeeded_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Forwards only the skin field, and requires that SetProtoEvent has already stored the
            // sub-message.
            processEventService.ProcessChangeSkinSucceededEvent(_event.skin);
        }

        public override ProtoEvent Create()
        {
            return new ChangeSkinSucceededEvent();
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }

        public override bool Logging
        {
            get
            {
                return true;
            }
        }
    }
}
