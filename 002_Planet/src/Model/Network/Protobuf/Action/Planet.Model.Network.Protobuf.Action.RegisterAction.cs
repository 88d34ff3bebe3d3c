/*
 * Builds a register_action with either guest credentials or FACEBOOK credentials. Guest
 * credentials carry a device id and an optional nickname; FACEBOOK ones carry an id, a name, an
 * access token and a device id. The type field mirrors the chosen constructor, so ToString can
 * switch on it and mask the token. Registration is accepted in the Connect or Account state and is
 * logged.
 */
using protocol;
using Planet.Enums;

namespace Planet.Model.Network.Protobuf.Action
{
    public class RegisterAction : ProtoAction
    {
        public RegisterAction(string deviceId, string name)
        {
            var registerAction = new pRegisterAction()
            {
                type = pCredentialsType.GUEST
            };
            var guestCredentials = new pGuestRegisterCredentials
            {
                device_id = deviceId
            };

            //if name is not empty, use it
            if (!string.IsNullOrEmpty(name))
            {
                guestCredentials.nickname = name;
            }

            registerAction.guest_register_credentials = guestCredentials;
            Msg.register_action = registerAction;
        }

        /// <summary>
        /// Four strings select this overload, in the order fbId, fbName, accessToken, deviceId; the
        /// guest overload takes deviceId first. Swapped arguments compile but fill the wrong
        /// fields.
        /// </summary>
        public RegisterAction(string fbId, string fbName, string accessToken, string deviceId)
        {
            var registerAction = new pRegisterAction()
            {
                type = pCredentialsType.FACEBOOK
            };
            var fbCredentials = new pFacebookRegisterCredentials
            {
                facebook_id = fbId, 
                nickname = fbName, 
                access_token = accessToken,
                device_id = deviceId
            };

           
            registerAction.facebook_register_credentials = fbCredentials;
            Msg.register_action = registerAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.REGISTER_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.register_action; }
        }

        public override string ToString()
        {
            switch (Msg.register_action.type)
            {
                case pCredentialsType.GUEST:
                    // The guest branch prints nickname and device_id in full; only the FACEBOOK
                    // access_token is masked.
                    return "RegisterAction.GUEST Name: " + Msg.register_action.guest_register_credentials.nickname + ", DeviceId: " + Msg.register_action.guest_register_credentials.device_id;
                case pCredentialsType.FACEBOOK:
                    return "RegisterAction.FACEBOOK Name: " + Msg.register_action.facebook_register_credentials.nickname
                        + ", access_token: " + "***"
                        + ", device_id: "    + Msg.register_action.facebook_register_credentials.device_id
                        + ", facebook_id: "  + Msg.register_action.facebook_register_credentials.facebook_id;
                // Reached only for a type that neither constructor sets. It returns a fixed string
                // without logging, unlike LoginAction's fallback.
                default:
                    return "Invalid registration action";
            }
        }

        public override GameState RequiredGameState
        {
            get { return GameState.Connect | GameState.Account; }
        }

        public override bool Logging
        {
            get { return true; }
        }
    }
}
