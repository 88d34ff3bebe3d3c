/*
 * Builds the setup_protocol_action that describes this client. It carries the protocol version and
 * a platform string from Unity's SystemInfo. It also holds the app version, the language prefix
 * from Tools.GetLocalPrefix and fixed bundle and market constants. The action logs itself as soon
 * as it is built and is only valid in the Connect state.
 */
using protocol;
using UnityEngine;
using Planet.Enums;
using Planet.Tools;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class SetupProtocolAction : ProtoAction
    {
        private const string BundleId = "com.example.planetofc";
        private const string Market = "GooglePlay";
        /// <summary>
        /// This is computed once, when the type is initialized, as operating system then device
        /// model separated by a space, and it is shared by every instance.
        /// </summary>
        private static readonly string _platformId = string.Format("{0} {1}", SystemInfo.operatingSystem, SystemInfo.deviceModel);

        /// <summary>
        /// protocolVersion defaults to 1 when omitted.
        /// </summary>
        public SetupProtocolAction(int protocolVersion = 1)
        {
            var setupProtocolAction = new pSetupProtocolAction
            {
                protocol_version = protocolVersion,
                app_platform = _platformId,
                app_version = "2.1.5",
                language = Tools.Tools.GetLocalPrefix(),
                bundle_id = BundleId,
                market = Market
            };
            Msg.setup_protocol_action = setupProtocolAction;

            // Log receives this action after Msg.setup_protocol_action is assigned, so the logged
            // action already carries every field.
            Tools.Logger.Log(this);
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.SETUP_PROTOCOL_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.setup_protocol_action; }
        }

        /// <summary>
        /// The cast succeeds because ProtoMessage returns the pSetupProtocolAction stored by the
        /// constructor.
        /// </summary>
        private int GetProtocolVersion()
        {
            return ((pSetupProtocolAction)ProtoMessage).protocol_version;
        }

        private string GetLanguage()
        {
            return ((pSetupProtocolAction)ProtoMessage).language;
        }

        public override string ToString()
        {
            return string.Format("{0}: [protocol_version:{1}, language:{2}, bundle_id:{3}, app_version:{4}, app_platform:{5}",
                ProtoMessage, GetProtocolVersion(), GetLanguage(), Msg.setup_protocol_action.bundle_id, Msg.setup_protocol_action.app_version, Msg.setup_protocol_action.app_platform);
        }

        public override GameState RequiredGameState
        {
            get { return GameState.Connect; }
        }

        public override bool Logging
        {
            get { return true; }
        }
    }
}
