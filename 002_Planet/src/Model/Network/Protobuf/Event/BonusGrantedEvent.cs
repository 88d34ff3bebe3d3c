/*
 * Carries a bonus-granted message to the event service at MainThread priority. Unlike most events
 * here, it hands over the whole sub-message rather than separate fields, so the service reads type
 * and amount itself.
 */
using System;
using Planet.Enums.Thread;
using Planet.Service.Network;
using protocol;

namespace Planet.Model.Network.Protobuf.Event {
    class BonusGrantedEvent:ProtoEvent {
        /// <summary>
        /// Filled by SetProtoEvent when bonus_granted_event is set, and left as it was otherwise.
        /// </summary>
        private pBonusGrantedEvent _event;

        public BonusGrantedEvent() { }

        public override pMessage.Type GetEventType() {
            return pMessage.Type.BONUS_GRANTED_EVENT;
        }

        public override void SetProtoEvent(pMessage message) {
            CheckMessageType(message);

            if (message.bonus_granted_event != null) {
                _event = message.bonus_granted_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService) {
            // Passes the entire sub-message, so the receiving service decides which fields it
            // uses.
            processEventService.ProcessBonusGrantedEvent(_event);
        }

        public override ProtoEvent Create() {
            return new BonusGrantedEvent();
        }

        public override Priority EventPriority {
            get { return Priority.MainThread; }
        }

        public override string ToString() {
            // Prints the bonus type and amount, for example "type: X; ammount: 10", with the
            // wording exactly as in the format string.
            return string.Format("BonusGrantedEvent. type: {0}; ammount: {1}",
                                 _event.type,
                                 _event.amount);
        }
    }
}
