/*
 * Builds an empty respawn_action message tagged RESPAWN_ACTION. It is only valid while OnMap, and
 * Logging keeps the ProtoAction default of false.
 */
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class RespawnAction : ProtoAction
    {
        public RespawnAction()
        {
            var respawn = new pRespawnAction();
            Msg.respawn_action = respawn;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.RESPAWN_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.respawn_action; }
        }

        public override Enums.GameState RequiredGameState
        {
            get { return Enums.GameState.OnMap; }
        }
    }
}
