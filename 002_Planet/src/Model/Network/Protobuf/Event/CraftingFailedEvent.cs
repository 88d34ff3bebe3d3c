/*
 * Forwards the error code of a failed craft to the event service at MainThread priority.
 * SetProtoEvent must capture the sub-message first, because ProcessEvent and ToString both read
 * it.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class CraftingFailedEvent : ProtoEvent
    {
        /// <summary>
        /// Set from crafting_failed_event when present. An absent sub-message leaves the prior
        /// value.
        /// </summary>
        private pCraftingFailedEvent _event;

        public CraftingFailedEvent() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.CRAFTING_FAILED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.crafting_failed_event != null) {
                _event = message.crafting_failed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Only error_code is sent.
            processEventService.ProcessCraftingFailedEvent(_event.error_code);
        }

        public override ProtoEvent Create()
        {
            return new CraftingFailedEvent();
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }

        public override string ToString() {
            // Renders, for instance, as "CRAFTING_FAILED_EVENT: [error_code:1]".
            return string.Format("{0}: [error_code:{1}]",
                                 GetEventType(),
                                 _event.error_code
                );
        }
    }
}
