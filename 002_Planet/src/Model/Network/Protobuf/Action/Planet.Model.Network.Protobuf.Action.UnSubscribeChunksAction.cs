/*
 * Builds an unsubscribe_chunks_action from either one chunk or a list of chunks. Both forms fill
 * the same repeated chunk_positions field, so ToString treats them alike. It joins each position
 * as "x,z" with " ; " between them. The action is valid only while OnMap.
 */
using System.Collections.Generic;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    public class UnSubscribeChunksAction : ProtoAction
    {
        /// <summary>
        /// Only the repeated chunk_positions field is filled, so the message carries a list holding
        /// exactly one position.
        /// </summary>
        public UnSubscribeChunksAction(Vector2i chunkPosition)
        {
            var chunk = new pChunkPosition
            {
                x = chunkPosition.X,
                z = chunkPosition.Z,
            };


            var unsubAction = new pUnsubscribeChunksAction();
            unsubAction.chunk_positions.Add(chunk);
            Msg.unsubscribe_chunks_action = unsubAction;
        }

        /// <summary>
        /// This overload takes a concrete List&lt;Vector2i&gt;, not the IList used by
        /// SubscribeChunksAction. The array is filled by index, so order matches the caller's list,
        /// and an empty list yields no positions.
        /// </summary>
        public UnSubscribeChunksAction(List<Vector2i> chunks)
        {
            var pChunks = new pChunkPosition[chunks.Count];
            for (var i = 0; i < chunks.Count; i++)
            {
                pChunks[i] = new pChunkPosition
                {
                    x = chunks[i].X,
                    z = chunks[i].Z,
                };
            }

            var unsubAction = new pUnsubscribeChunksAction();
            unsubAction.chunk_positions.AddRange(pChunks);
            Msg.unsubscribe_chunks_action = unsubAction;

        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.UNSUBSCRIBE_CHUNKS_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.unsubscribe_chunks_action; }
        }

        public override Enums.GameState RequiredGameState
        {
            get { return Enums.GameState.OnMap; }
        }

        /// <summary>
        /// For example, the single-chunk form with (0,-1) prints "Unsubscribe chunks: 0,-1", and
        /// two chunks print "Unsubscribe chunks: 0,-1 ; 2,3".
        /// </summary>
        public override string ToString()
        {
            var a = ((pUnsubscribeChunksAction)ProtoMessage).chunk_positions;

            var chunks = new string[a.Count];
            for (var i = 0; i < a.Count; i++)
            {
                var c = a[i];
                chunks[i] = string.Format("{0},{1}", c.x, c.z);
            }

            var stringChunks = string.Join(" ; ", chunks);

            return "Unsubscribe chunks: " + stringChunks;
        }
    }
}
