/*
 * Packs one movement update into a player_move_action: a chunk, a float position inside it, pitch
 * and yaw as bytes, a timestamp and a landing flag. These go into a nested pMapPosition with its
 * own pChunkPosition. It is valid only while OnMap, and ToString flattens the nested fields into
 * one line.
 */
using protocol;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Network.Protobuf.Action
{
    public class PlayerMoveAction : ProtoAction
    {
        /// <summary>
        /// blockPos is a Unity Vector3 of floats, so the in-chunk position keeps its fractional
        /// part, unlike the integer Vector3i block indexes packed elsewhere. Yaw and pitch arrive
        /// as bytes, so any conversion from angles happens before this call.
        /// </summary>
        public PlayerMoveAction(Vector2i chunkPos, Vector3 blockPos, byte yaw, byte pitch, long movedAtTime, bool isLanding)
        {
            var playerMoveAction = new pPlayerMoveAction
            {
                player_position = new pMapPosition
                {
                    chunk_position = new pChunkPosition
                    {
                        //pChunkPosition
                        x = chunkPos.X,
                        z = chunkPos.Z
                    },
                    pitch = pitch,
                    yaw = yaw,
                    x = blockPos.x,
                    y = blockPos.y,
                    z = blockPos.z
                },
                moved_at = movedAtTime,
                is_landing = isLanding
            };


            Msg.player_move_action = playerMoveAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.PLAYER_MOVE_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.player_move_action; }
        }

        public override Enums.GameState RequiredGameState
        {
            get { return Enums.GameState.OnMap; }
        }

        /// <summary>
        /// Pitch is printed before yaw, the reverse of the constructor's argument order; for
        /// example, pitch 10 and yaw 200 print "rotation: 10, 200".
        /// </summary>
        public override string ToString()
        {
            var pos = Msg.player_move_action.player_position;
            return string.Format("{0}: [pChunkPosition: {1}, {2}; pPositionInChunk: {3}, {4}, {5}; rotation: {6}, {7}; " +
                "isLanding: {8}; moved_at: {9}]",
                ProtoActionType, pos.chunk_position.x, pos.chunk_position.z, pos.x, pos.y, pos.z, pos.pitch, pos.yaw,
                Msg.player_move_action.is_landing, Msg.player_move_action.moved_at);
        }
    }
}
