/*
 * Forwards a failed exchange's error code, exchange id and available inventory space to the event
 * service at MainThread priority. All three values come from the sub-message stored by
 * SetProtoEvent.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class ExchangeFailedEvent : ProtoEvent
    {
        /// <summary>
        /// Set from exchange_failed_event when present.
        /// </summary>
        private pExchangeFailedEvent _event;
        public ExchangeFailedEvent() { }

        public override ProtoEvent Create()
        {
            return new ExchangeFailedEvent();
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.EXCHANGE_FAILED_EVENT;
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // The three values are passed in the order error code, exchange id, then free
            // inventory space.
            processEventService.ProcessExchangeFailedEvent(_event.error_code, _event.exchange_id, _event.available_inventory_space);
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.exchange_failed_event != null)
            {
                _event = message.exchange_failed_event;
            }
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }
    }
}
