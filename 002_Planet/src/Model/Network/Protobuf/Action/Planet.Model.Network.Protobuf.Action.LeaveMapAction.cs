/*
 * Builds an empty leave_map_action message tagged LEAVE_MAP_ACTION. It is only valid while OnMap.
 */
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class LeaveMapAction : ProtoAction
    {
        public LeaveMapAction()
        {
            var leaveMapAction = new pLeaveMapAction();
            Msg.leave_map_action = leaveMapAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.LEAVE_MAP_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.leave_map_action; }
        }

        public override Enums.GameState RequiredGameState
        {
            get { return Enums.GameState.OnMap; }
        }

        /// <summary>
        /// Logging is overridden to true, while the ProtoAction default is false.
        /// </summary>
        public override bool Logging
        {
            get { return true; }
        }
    }
}
