/*
 * Translates a player's hand gesture from the protocol into the game's ActionType and reports it
 * to the event service. An item number is attached only for item changes. GetActionType performs
 * the gesture mapping, and ProcessEvent builds the call from the stored hand_event sub-message.
 */
using Planet.Enums;
using Planet.Service.Network;
using protocol;
using HandGesture = protocol.HandGesture;

namespace Planet.Model.Network.Protobuf.Event
{
    class HandEvent : ProtoEvent
    {
        /// <summary>
        /// Filled by SetProtoEvent from hand_event when present.
        /// </summary>
        private pHandEvent _event;

        public HandEvent() { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.HAND_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);

            if (message.hand_event != null)
            {
                _event = message.hand_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Maps the gesture first, because the mapped ActionType, not the raw gesture, decides
            // whether an item is sent.
            ActionType actionType = GetActionType(_event.gesture);

            // The item is cast to int only when the action is ChangeItem, and -1 is sent
            // otherwise. For example, a CHANGE_ITEM gesture sends the item's number, while
            // ONE_TIME_SHAKE sends Click with -1.
            processEventService.ProcessHandEvent(
                _event.player_id,
                actionType,
                (actionType == ActionType.ChangeItem)
                    ? (int) _event.item
                    : -1);
        }

        public override ProtoEvent Create()
        {
            return new HandEvent();
        }

        /// <summary>
        /// FINISHED_DIGGING maps to HoldFinish, and any gesture not listed falls back to Click.
        /// </summary>
        private static ActionType GetActionType(HandGesture gesture)
        {
            switch (gesture)
            {
                case HandGesture.ONE_TIME_SHAKE:
                        return ActionType.Click;

                case HandGesture.STARTED_DIGGING:
                        return ActionType.HoldStart;

                case HandGesture.FINISHED_DIGGING:
                        return ActionType.HoldFinish;

                case HandGesture.CHANGE_ITEM:
                        return ActionType.ChangeItem;
            }

            return ActionType.Click;
        }
    }
}
