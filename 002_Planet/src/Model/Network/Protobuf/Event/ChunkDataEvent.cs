/*
 * Wraps a chunk-data message. It hands the service both a 2D chunk position and the full
 * sub-message. This is the only event shown that runs at High priority and tags itself with
 * TaskType.ChunkData.
 */
using Planet.Enums.Thread;
using Planet.Service.Network;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Network.Protobuf.Event
{
    class ChunkDataEvent : ProtoEvent
    {
        /// <summary>
        /// Taken from chunk_data_event in SetProtoEvent. Both ChunkPosition and ProcessEvent read
        /// through it.
        /// </summary>
        private pChunkDataEvent _event;

        public ChunkDataEvent() { }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.chunk_data_event != null
               )
            {
                _event = message.chunk_data_event;
            }
        }

        /// <summary>
        /// Recomputed on every read from chunk_position's x and z. For example, x=3 and z=-2 yield
        /// Vector2i(3, -2).
        /// </summary>
        public Vector2i ChunkPosition
        {
            get { return new Vector2i(_event.chunk_position.x, _event.chunk_position.z); }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Passes the derived position together with the whole sub-message, so the service gets
            // the raw chunk payload unchanged.
            processEventService.ProcessChunkDataEvent(ChunkPosition, _event);
        }

        public override ProtoEvent Create()
        {
            return new ChunkDataEvent();
        }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.CHUNK_DATA_EVENT;
        }

        public override Priority EventPriority
        {
            // High rather than the MainThread value that the other events shown here use.
            get { return Priority.High; }
        }

        public override TaskType TaskType
        {
            get
            {
                // Gives chunk data its own task category alongside the priority.
                return TaskType.ChunkData;
            }
        }

        public override string ToString()
        {
            // Prints as "CHUNK_DATA_EVENT: [Position:...]", using the same x/z pair as
            // ChunkPosition.
            return string.Format("{0}: [Position:{1}]", GetEventType(), ChunkPosition);
        }
    }
}
