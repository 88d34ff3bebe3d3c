/*
 * Builds an empty suicide_action message tagged SUICIDE_ACTION. It is only valid while OnMap and
 * is not logged.
 */
using protocol;
using Planet.Tools.Map;

namespace Planet.Model.Network.Protobuf.Action
{
    public class SuicideAction : ProtoAction
    {
        public SuicideAction()
        {
            var suicideAction = new pSuicideAction();
            Msg.suicide_action = suicideAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.SUICIDE_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.suicide_action; }
        }

        public override Enums.GameState RequiredGameState
        {
            get { return Enums.GameState.OnMap; }
        }
    }
}
