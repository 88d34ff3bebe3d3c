/*
 * Converts a list of chunk coordinates and a day count into a rent_chunks_action, then logs each
 * requested chunk on the IO component. It lives in Planet.Model.Network.protobuf.Action with a
 * lowercase segment, so callers need that exact namespace.
 */
using System.Collections.Generic;
using Planet.Tools;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Network.protobuf.Action
{
    public class RentChunksAction : ProtoAction
    {
        public RentChunksAction(int days, IList<Vector2i> chunks)
        {
            var chunk = new List<pChunkPosition>();

            // Each Vector2i becomes a pChunkPosition in list order, so the message keeps the
            // caller's order; an empty list sends no positions.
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

            var rentChunksAction = new pRentChunksAction();

            rentChunksAction.chunk_positions.AddRange(chunk);

            rentChunksAction.days = days;

            Msg.rent_chunks_action = rentChunksAction;


            // Logging happens after Msg is filled: one header line, then one line per chunk taken
            // from the caller's list.
            Logger.Log(Logger.LogComponents.IO, "Renting chunks: ");

            foreach (var vector2I in chunks)
            {
                Logger.Log(Logger.LogComponents.IO, vector2I.ToString());
            }

        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.RENT_CHUNKS_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.rent_chunks_action; }
        }

        public override Enums.GameState RequiredGameState
        {
            get { return Enums.GameState.OnMap; }
        }
    }
}
