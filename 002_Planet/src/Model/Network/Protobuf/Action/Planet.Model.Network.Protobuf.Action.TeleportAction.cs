/*
 * Builds a teleport_action from one of four constructors. Three of them each set a single target:
 * a chunk position, a user id or a portal direction. The parameterless one sets no target. Fields
 * that a constructor does not set keep their message defaults, and the action is logged and valid
 * only while OnMap.
 */
using protocol;
using Planet.Tools.Map;
using Planet.Tools;

namespace Planet.Model.Network.Protobuf.Action
{
    public class TeleportAction : ProtoAction
    {
        public TeleportAction(Vector2i chunkPositon)
        {
            var teleportAction = new pTeleportAction()
            {
                target_chunk_position = new pChunkPosition()
                {
                    x = chunkPositon.X,
                    z = chunkPositon.Z
                }
            };
            Msg.teleport_action = teleportAction;
        }

        /// <summary>
        /// The target player is named by id only; no chunk position is sent.
        /// </summary>
        public TeleportAction(long playerId)
        {
            var teleportAction = new pTeleportAction
            {
                target_user_id = playerId
            };
            Msg.teleport_action = teleportAction;
        }

        /// <summary>
        /// Sends a pTeleportAction with none of target_chunk_position, target_user_id or
        /// portal_direction assigned.
        /// </summary>
        public TeleportAction()
        {
            Msg.teleport_action = new pTeleportAction();
        }

        public TeleportAction(pDirection direction)
        {
            var teleportAction = new pTeleportAction
            {
                portal_direction = direction
            };
            Msg.teleport_action = teleportAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.TELEPORT_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.teleport_action; }
        }

        public override Enums.GameState RequiredGameState
        {
            get { return Enums.GameState.OnMap; }
        }

        public override bool Logging
        {
            get { return true; }
        }
    }
}
