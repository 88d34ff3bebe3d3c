/*
 * Converts a list of chunk coordinates into a subscribe_chunks_action that is valid while OnMap.
 * ToString reads the positions back from the built message and joins them as "x,z" pairs separated
 * by " ; ".
 */
using System.Collections.Generic;
using protocol;
using Planet.Tools.Map;
using Planet.Model.Network.Protobuf;
using Planet.Model.Network.Protobuf.Action;

namespace Planet.Model.Network.Protobuf.Action
{
    public class SubscribeChunksAction : ProtoAction
    {
        public SubscribeChunksAction(IList<Vector2i> chunks)
        {
            // convert the vector to pChunks
            var chunk = new List<pChunkPosition>();

            // Order is preserved. An empty list yields a message with no positions, and ToString
            // then prints "Subscribe chunks: " with nothing after it.
            for (var i = 0; i < chunks.Count; i++)
            {
                var c = chunks[i];

                var chunkPosition = new pChunkPosition
                {
                    x = c.X,
                    z = c.Z,
                };

                chunk.Add(chunkPosition);
            }

            var subscribeAction = new pSubscribeChunksAction();
            subscribeAction.chunk_positions.AddRange(chunk);
            Msg.subscribe_chunks_action = subscribeAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.SUBSCRIBE_CHUNKS_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.subscribe_chunks_action; }
        }

        public override Enums.GameState RequiredGameState
        {
            get { return Enums.GameState.OnMap; }
        }

        /// <summary>
        /// For example, chunks (1,2) and (-3,4) print "Subscribe chunks: 1,2 ; -3,4".
        /// </summary>
        public override string ToString()
        {
            // The cast succeeds because ProtoMessage returns the pSubscribeChunksAction set in the
            // constructor.
            var a = ((pSubscribeChunksAction)ProtoMessage).chunk_positions;

            var chunks = new string[a.Count];
            for (var i = 0; i < a.Count; i++)
            {
                var c = a[i];
                chunks[i] = string.Format("{0},{1}", c.x, c.z);
            }

            var stringChunks = string.Join(" ; ", chunks);

            return "Subscribe chunks: " + stringChunks;
        }
    }
}
