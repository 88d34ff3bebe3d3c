/*
 * Builds an empty playerActivatedAction message tagged PLAYER_ACTIVATED_ACTION. It is valid only
 * while OnMap and has logging on.
 */
using protocol;
using Planet.Enums;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class PlayerActivatedAction : ProtoAction
    {
        public PlayerActivatedAction()
        {
            var activatedAction = new pPlayerActivatedAction();

            // Unlike the snake_case Msg fields used by the other actions, this sub-message field
            // is named playerActivatedAction, and ProtoMessage must return the same field.
            Msg.playerActivatedAction = activatedAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.PLAYER_ACTIVATED_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.playerActivatedAction; }
        }

        public override GameState RequiredGameState
        {
            get { return GameState.OnMap; }
        }

        public override bool Logging
        {
            get { return true; }
        }
    }
}
