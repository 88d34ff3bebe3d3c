/*
 * Builds a ping_action that carries whether the user is active. It is accepted in any game state
 * through GameState.All, and it overrides IsHumanAction to false.
 */
using protocol;
using Planet.Enums;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class PingAction : ProtoAction
    {
        /// <summary>
        /// isUserActive defaults to false, so a bare new PingAction() reports the user as inactive.
        /// </summary>
        public PingAction(bool isUserActive = false)
        {
            var pingAction = new pPingAction()
            {
                is_user_active = isUserActive
            };
            Msg.ping_action = pingAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.PING_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.ping_action; }
        }

        /// <summary>
        /// Of the action classes shown, only this one overrides IsHumanAction, and it returns
        /// false.
        /// </summary>
        public override bool IsHumanAction
        {
            get { return false; }
        }

        public override GameState RequiredGameState
        {
            get { return GameState.All; }
        }

        public override string ToString()
        {
            return string.Format("{0}: [is_user_active:{1}]", ProtoActionType, Msg.ping_action.is_user_active);
        }
    }
}
