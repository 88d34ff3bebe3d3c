/*
 * Reports a successful craft with a parameterless service call at MainThread priority.
 * SetProtoEvent only checks the message type and keeps no payload.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class CraftingSucceededEvent : ProtoEvent
    {
        public CraftingSucceededEvent() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.CRAFTING_SUCCEEDED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Needs no stored state, so it works even if SetProtoEvent saw an empty message.
            processEventService.ProcessCraftingSucceededEvent();
        }

        public override ProtoEvent Create()
        {
            return new CraftingSucceededEvent();
        }

        public override Priority EventPriority
        {
            get { return Priority.MainThread; }
        }
    }
}
