/*
 * Carries a tick value from the server. SetProtoEvent stores the update_tick_event payload,
 * ProcessEvent forwards its tick to the event service, and ToString prints it for the parser's log
 * line.
 */
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    /// <summary>
    /// There is no EventPriority override, so the base class priority applies, unlike the teleport
    /// and chunk events here, which ask for MainThread.
    /// </summary>
    internal class UpdateTickEvent : ProtoEvent
    {
        public UpdateTickEvent()
        {
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.UPDATE_TICK_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.update_tick_event != null)
            {
                _event = message.update_tick_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessUpdateTickEvent(_event.tick);
        }

        public override ProtoEvent Create()
        {
            return new UpdateTickEvent();
        }

        public override bool Logging
        {
            get { return true; }
        }

        public override string ToString()
        {
            // For tick 1200 the text reads UPDATE_TICK_EVENT: [tick:1200], since a C# enum value
            // prints as its name.
            return string.Format("{0}: [tick:{1}]",
                GetEventType(),
                    _event.tick);
        }

        private pUpdateTickEvent _event;
    }
}
