/*
 * Builds a restore_user_session_action from a user id and a numeric session secret. It is accepted
 * in any game state and is logged, with the secret masked in ToString.
 */
using protocol;
using Planet.Enums;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class RestoreSessionAction : ProtoAction
    {
        public RestoreSessionAction(long userId, long sessionSecret)
        {
            var restoreAction = new pRestoreUserSessionAction
            {
                user_id = userId,
                session_secret = sessionSecret
            };
            Msg.restore_user_session_action = restoreAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.RESTORE_USER_SESSION_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.restore_user_session_action; }
        }

        public override string ToString()
        {
            // session_secret prints as ***. The first placeholder is the ProtoMessage sub-message
            // itself, not the type tag that most other ToString overrides print.
            return string.Format("{0}: [user_id:{1}, session_secret:{2}", 
                ProtoMessage, Msg.restore_user_session_action.user_id, "***");
        }

        public override GameState RequiredGameState
        {
            get { return GameState.All; }
        }

        public override bool Logging
        {
            get { return true; }
        }
    }
}
