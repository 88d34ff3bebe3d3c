/*
 * Builds a login_action from stored credentials, using either the GUEST or the FACEBOOK credential
 * block. The overload chosen decides which block is filled. The type field is set to match, so
 * ToString can switch on it to print the right block with auth_key masked. Login is accepted in
 * the Connect or Account state and is always logged.
 */
using protocol;
using Planet.Enums;
using Logger = Planet.Tools.Logger;

namespace Planet.Model.Network.Protobuf.Action
{
    public class LoginAction : ProtoAction
    {
        public LoginAction(long authId, string authKey, string deviceId)
        {
            var loginAction = new pLoginAction
            {
                type = pCredentialsType.GUEST,
                guest_login_credentials = new pGuestLoginCredentials
                {
                    id = authId,
                    auth_key = authKey,
                    device_id = deviceId
                }
            };
            Msg.login_action = loginAction;
        }

        /// <summary>
        /// This overload is picked only by its fourth string. Its order is authId, facebookId,
        /// deviceId, authKey, while the guest overload takes authId, authKey, deviceId. Swapping
        /// arguments compiles but fills the wrong fields.
        /// </summary>
        public LoginAction(long authId, string facebookId, string deviceId, string authKey)
        {
            var loginAction = new pLoginAction
            {
                type = pCredentialsType.FACEBOOK,
                facebook_login_credentials = new pFacebookLoginCredentials
                {
                    id = authId,
                    facebook_id = facebookId,
                    device_id = deviceId,
                    auth_key = authKey
                }
            };
            Msg.login_action = loginAction;
        }

        public override bool Logging
        {
            get { return true; }
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.LOGIN_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.login_action; }
        }

        public override GameState RequiredGameState
        {
            // The value is the bitwise OR of the Connect and Account flags.
            get { return GameState.Connect | GameState.Account; }
        }

        public override string ToString()
        {
            switch (Msg.login_action.type)
            {
                case pCredentialsType.GUEST:
                    // auth_key is replaced with *** so the key does not reach the log text; id and
                    // device_id are printed as they are.
                    return string.Format("{0} [pGuestLoginCredentials: id={1}, auth_key={2}, device_id={3}]",
                        ProtoActionType,
                        Msg.login_action.guest_login_credentials.id,
                        "***",
                        Msg.login_action.guest_login_credentials.device_id);
                
                case pCredentialsType.FACEBOOK:
                    return string.Format("{0} [pFacebookLoginCredentials: id={1}, auth_key={2}, device_id={3}, facebook_id={4}]",
                        ProtoActionType,
                        Msg.login_action.facebook_login_credentials.id,
                        "***",
                        Msg.login_action.facebook_login_credentials.device_id,
                        Msg.login_action.facebook_login_credentials.facebook_id);
            }
            // Reached only when type is neither GUEST nor FACEBOOK, which neither constructor
            // produces. An error is reported and the base formatting is returned.
            Logger.LogToReport(Logger.LogComponents.Errors, "Unknown login action type: " + Msg.login_action.type);
            return base.ToString();
        }
    }
}
