/*
 * Builds an empty logout_action message tagged LOGOUT_ACTION, with logging on.
 */
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    public class LogoutAction : ProtoAction
    {
        public LogoutAction()
        {
            var logoutAction = new pLogoutAction();
            Msg.logout_action = logoutAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.LOGOUT_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.logout_action; }
        }

        /// <summary>
        /// Logout, like JoinMapAction, requires MainMenu rather than the OnMap state used by in-map
        /// actions.
        /// </summary>
        public override Enums.GameState RequiredGameState
        {
            get { return Enums.GameState.MainMenu; }
        }

        public override bool Logging
        {
            get { return true; }
        }
    }
}
