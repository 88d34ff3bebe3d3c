/*
 * Carries fresh account data from the server. SetProtoEvent stores the payload, and ProcessEvent
 * hands its user_account_info to the event service under MainThread priority.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    /// <summary>
    /// There is no ToString override, so the parser's "received" log line shows whatever the base
    /// ToString gives, not the account fields.
    /// </summary>
    internal class UserAccountUpdatedEvent : ProtoEvent
    {
        public UserAccountUpdatedEvent()
        {
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.USER_ACCOUNT_UPDATED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.user_account_updated_event != null)
            {
                _event = message.user_account_updated_event;
            }
        }

        /// <summary>
        /// Passes user_account_info straight through, so SetProtoEvent must have stored the payload
        /// first.
        /// </summary>
        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessUserAccountUpdatedEvent(_event.user_account_info);
        }

        public override ProtoEvent Create()
        {
            return new UserAccountUpdatedEvent();
        }

        public override Priority EventPriority { get { return Priority.MainThread; }
        }

        public override bool Logging
        {
            get { return true; }
        }
        private pUserAccountUpdatedEvent _event;
    }
}
