/*
 * Hands the product list of a PRODUCTS_UPDATED_EVENT to the event service at main-thread priority.
 * SetProtoEvent validates the type and keeps the payload, and ProcessEvent passes its products
 * collection on as received.
 */
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class ProductsUpdatedEvent : ProtoEvent
    {
        private pProductsUpdatedEvent _event;

        public ProductsUpdatedEvent()
        {
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.PRODUCTS_UPDATED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            // With no payload present, _event keeps its previous value, which is null on a new
            // instance from Create.
            if (message.products_updated_event != null)
            {
                _event = message.products_updated_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessProductsUpdatedEvent(_event.products);
        }

        public override ProtoEvent Create()
        {
            return new ProductsUpdatedEvent();
        }

        public override Priority EventPriority
        {
            get
            {
                return Priority.MainThread;
            }
        }
    }
}
