/*
 * Reports a failed purchase to the event service with its error code, receipt and should_retry
 * flag, at main-thread priority. SetProtoEvent checks the message type and stores the payload that
 * ProcessEvent reads.
 */
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;


namespace Planet.Model.Network.Protobuf.Event
{
    class PurchaseFailedEvent : ProtoEvent
    {
        private pPurchaseFailedEvent _event;

        public PurchaseFailedEvent()
        {
            
        }

        public override ProtoEvent Create()
        {
            return new PurchaseFailedEvent();
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.PURCHASE_FAILED_EVENT;
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // All three fields are passed as received, so the retry decision is left to the
            // service.
            processEventService.ProcessPurchaseFailedEvent(_event.error_code, _event.receipt, _event.should_retry);
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            // No payload leaves _event unchanged.
            if (message.purchase_failed_event != null)
            {
                _event = message.purchase_failed_event;
            }
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }
    }
}
