/*
 * Reports a completed purchase by passing the receipt and product id from a
 * PURCHASE_SUCCEEDED_EVENT to the event service at main-thread priority. ProcessEvent reads the
 * payload that SetProtoEvent stored after validating the message type.
 */
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class PurchaseSucceededEvent : ProtoEvent
    {
        private pPurchaseSucceededEvent _event;
        public PurchaseSucceededEvent()
        {
            
        }

        public override ProtoEvent Create()
        {
            return new PurchaseSucceededEvent();
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.PURCHASE_SUCCEEDED_EVENT;
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Both values are forwarded unchanged. Nothing is logged, because Logging keeps its
            // base value of false.
            processEventService.ProcessPurchaseSucceededEvent(_event.receipt, _event.product_id);
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            if (message.purchase_succeeded_event != null)
            {
                _event = message.purchase_succeeded_event;
            }
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }
    }
}
