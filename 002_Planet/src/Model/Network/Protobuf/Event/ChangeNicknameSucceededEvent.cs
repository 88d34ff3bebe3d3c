/*
 * Delivers the accepted nickname from a successful change to the event service at MainThread
 * priority, with logging switched on. The sub-message is stored by SetProtoEvent, and ProcessEvent
 * and ToString both read it afterwards.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class ChangeNicknameSucceededEvent : ProtoEvent
    {
        /// <summary>
        /// Set only when change_nickname_succeeded_event is present. A new instance from Create
        /// starts with it null.
        /// </summary>
        private pChangeNicknameSucceededEvent _event;

        public ChangeNicknameSucceededEvent() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.CHANGE_NICKNAME_SUCCEEDED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.change_nickname_succeeded_event != null)
            {
                _event = message.change_nickname_succeeded_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Forwards just the nickname string taken from the stored sub-message.
            processEventService.ProcessChangeNicknameSucceededEvent(_event.nickname);
        }

        public override ProtoEvent Create()
        {
            return new ChangeNicknameSucceededEvent();
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }

        public override bool Logging
        {
            get
            {
                // Fixed true, so successful nickname changes are flagged for logging.
                return true;
            }
        }

        public override string ToString() {
            // Gives, for example, "CHANGE_NICKNAME_SUCCEEDED_EVENT: [nickname:abc]".
            return string.Format("{0}: [nickname:{1}]",
                                 GetEventType(),
                                 _event.nickname);
        }
    }
}
