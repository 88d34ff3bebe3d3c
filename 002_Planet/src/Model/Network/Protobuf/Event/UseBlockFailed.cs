/*
 * Carries a failed block use. SetProtoEvent stores the use_block_failed_event payload, and
 * ProcessEvent forwards its error code to the event service.
 */
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    /// <summary>
    /// There is no EventPriority override, so the base class value applies, while the teleport and
    /// chunk failure events here ask for MainThread.
    /// </summary>
    internal class UseBlockFailed : ProtoEvent
    {
        public UseBlockFailed()
        {
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.USE_BLOCK_FAILED_EVENT;
        }


        /// <summary>
        /// ProcessEvent and ToString both read _event, which stays null if the envelope lacks this
        /// payload.
        /// </summary>
        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.use_block_failed_event != null)
            {
                _event = message.use_block_failed_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessUseBlockFailedEvent(_event.error_code);
        }

        public override ProtoEvent Create()
        {
            return new UseBlockFailed();
        }

        public override bool Logging
        {
            get { return true; }
        }

        public override string ToString()
        {
            return string.Format("{0}: [error_code:{1}]",
                GetEventType(), _event.error_code);
        }

        private pUseBlockFailedEvent _event;
    }
}
