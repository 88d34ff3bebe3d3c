/*
 * Represents a SET_CHUNK_TITLE_SUCCEEDED_EVENT with no payload. SetProtoEvent only checks the
 * message type, and ProcessEvent calls the service's success handler with no arguments. Unlike the
 * failure event, it keeps the base Normal priority.
 */
using System;
using Planet.Enums.Thread;
using Planet.Model.Network.Protobuf.Elements;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    public class SetChunkTitleSucceededEvent : ProtoEvent
    {
        public SetChunkTitleSucceededEvent()
        {
           
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.SET_CHUNK_TITLE_SUCCEEDED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            // Nothing is read from the message beyond its type.
            CheckMessageType(message);
            
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            processEventService.ProcessSetChunkTitleSucceededEvent();
        }

        public override ProtoEvent Create()
        {
            return new SetChunkTitleSucceededEvent(); 
        }
    }
}
