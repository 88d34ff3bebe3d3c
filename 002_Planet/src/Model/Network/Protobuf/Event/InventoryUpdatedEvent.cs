/*
 * Forwards an inventory slot update, covering the slot, its item stack and whether it belongs to
 * the player's own inventory, to the event service at MainThread priority.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class InventoryUpdatedEvent : ProtoEvent
    {
        /// <summary>
        /// Captured from inventory_updated_event in SetProtoEvent.
        /// </summary>
        private pInventoryUpdatedEvent _event;

        public InventoryUpdatedEvent() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.INVENTORY_UPDATED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.inventory_updated_event != null)
            {
                _event = message.inventory_updated_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // The is_player_inventory flag tells the service which inventory the slot index refers
            // to.
            processEventService.ProcessInventoryUpdatedEvent(_event.slot, _event.item_stack, _event.is_player_inventory);
        }

        public override ProtoEvent Create()
        {
            return new InventoryUpdatedEvent();
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }
    }
}
