/*
 * Passes the id of a successful exchange to the event service at MainThread priority. It reads the
 * id from the sub-message that SetProtoEvent keeps.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class ExchangeSucceededEvent : ProtoEvent
    {
        /// <summary>
        /// Assigned from exchange_succeeded_event. Left unchanged if that sub-message is missing.
        /// </summary>
        private pExchangeSucceededEvent _event;
        public ExchangeSucceededEvent() { }

        public override ProtoEvent Create()
        {
            return new ExchangeSucceededEvent();
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.EXCHANGE_SUCCEEDED_EVENT;
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Only exchange_id is forwarded.
            processEventService.ProcessExchangeSucceededEvent(_event.exchange_id);
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.exchange_succeeded_event != null)
            {
                _event = message.exchange_succeeded_event;
            }
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }
    }
}
