/*
 * Sends the player's hotbar contents as an update_hotbar_action whose values are copied in order
 * from the given sequence. It is only valid while OnMap.
 */
using System.Collections.Generic;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class UpdateHotbarAction : ProtoAction
    {
        public UpdateHotbarAction(IEnumerable<int> hotBar)
        {
            var updateHotbarAction = new pUpdateHotbarAction();
            // AddRange enumerates hotBar here at construction, so later changes to the caller's
            // collection do not reach this message.
            updateHotbarAction.hotbar.AddRange(hotBar);
            Msg.update_hotbar_action = updateHotbarAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.UPDATE_HOTBAR_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.update_hotbar_action; }
        }

        public override Enums.GameState RequiredGameState
        {
            get { return Enums.GameState.OnMap; }
        }

        public override string ToString()
        {
            var hotBar = string.Empty;
            // Each value is followed by "; ", so hotbar [3, 0, 7] prints "hotbar:3; 0; 7; " with a
            // trailing separator, and an empty hotbar prints "hotbar:".
            for (var i = 0; i < Msg.update_hotbar_action.hotbar.Count; i++)
            {
                hotBar += Msg.update_hotbar_action.hotbar[i] + "; ";
            }
            return string.Format("{0}: [hotbar:{1}]", ProtoMessage, hotBar);
        }
    }
}
