/*
 * Wraps the user's chat text in a chat_action message tagged CHAT_ACTION. It is only valid while
 * OnMap.
 */
using Planet.Tools;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class ProtoChatAction : ProtoAction
    {
        /// <summary>
        /// The text is stored as given, with no trimming, length handling or empty check here.
        /// </summary>
        public ProtoChatAction(string userMessage)
        {
            var chatAction = new pChatAction
            {
                message = userMessage
            };
            Msg.chat_action = chatAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.CHAT_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.chat_action; }
        }

        public override Enums.GameState RequiredGameState
        {
            get { return Enums.GameState.OnMap; }
        }
    }
}
