/*
 * Wraps a player hand gesture in a hand_action message. The constructor maps the game-side
 * ActionType to a HandGesture through GetGesture and stores the result in Msg.hand_action. The
 * overrides then report the HAND_ACTION tag, return that same sub-message and require the OnMap
 * state.
 */
using System;
using protocol;
using Planet.Enums;
using Planet.Tools.Map;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class HandAction : ProtoAction
    {
        public HandAction(ActionType actionType, int itemId)
        {
            var handAction = new pHandAction
            {
                gesture = GetGesture(actionType),
            };
            // Only a ChangeItem action carries an item id. For Click, HoldStart and HoldFinish the
            // itemId argument is ignored and the item field is left unset.
            if (actionType.Equals(ActionType.ChangeItem))
            {
                handAction.item = itemId;
            }
            Msg.hand_action = handAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.HAND_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.hand_action; }
        }

        private HandGesture GetGesture(ActionType actionType)
        {
            switch (actionType)
            {
                case ActionType.Click: return HandGesture.ONE_TIME_SHAKE;
                case ActionType.HoldStart: return HandGesture.STARTED_DIGGING;
                case ActionType.HoldFinish: return HandGesture.FINISHED_DIGGING;
                case ActionType.ChangeItem: return HandGesture.CHANGE_ITEM;
            }
            // Any action type not listed falls back to ONE_TIME_SHAKE, so an unexpected value is still sent
            // as a click.
            return HandGesture.ONE_TIME_SHAKE;
        }

        /// <summary>
        /// For gestures other than CHANGE_ITEM, the item printed is whatever the message holds for
        /// the unset field, not the itemId passed to the constructor.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}: [gesture:{1}, item:{2}]", ProtoActionType, Msg.hand_action.gesture, Msg.hand_action.item);
        }

        public override GameState RequiredGameState
        {
            get { return GameState.OnMap; }
        }
    }
}
