/*
 * Turns a NEIGHBOUR_ADDED_EVENT payload into an EnemyInfo and hands it to the event service at
 * main-thread priority. SetProtoEvent validates the type and stores the payload. ProcessEvent then
 * builds the position, rotation and player fields from it, so it must run after a payload has been
 * stored.
 */
using Planet.Enums.Thread;
using Planet.Model.Map;
using Planet.Model.Network.Multiplayer;
using Planet.Model.Network.Protobuf.Exception;
using Planet.Service.Network;
using protocol;
using UnityEngine;


namespace Planet.Model.Network.Protobuf.Event
{
    class NeighbourAddedEvent : ProtoEvent
    {
        private pNeighbourAddedEvent _event;

        public NeighbourAddedEvent()
        { }

        public override pMessage.Type GetEventType()
        {
            return pMessage.Type.NEIGHBOUR_ADDED_EVENT;
        }

        public override void SetProtoEvent(pMessage message)
        {
            CheckMessageType(message);
            if (message.neighbour_added_event != null)
            {
                _event = message.neighbour_added_event;
            }
        }

        public override void ProcessEvent(IProcessEventService processEventService)
        {
            // Position is converted with Chunk.ToWorldPosition. Rotation uses only the yaw, scaled
            // by a fixed factor onto the Y axis: for example, yaw 10 gives a Y of about 14.06,
            // with X and Z at 0.
            EnemyPosition position = new EnemyPosition
            {
                Position = Chunk.ToWorldPosition(_event.player_position),
                Rotation = new Vector3(0, _event.player_position.yaw*1.4055399f, 0)
            };

            EnemyInfo neighbour = new EnemyInfo
            {
                Id = _event.player_id,
				Name = _event.player_nickname,
				SkinId = _event.player_skin,
                WeaponId = _event.player_hand_item,
				Armor = _event.armor,
                MpPosition = position,
				Alive = _event.is_alive
            };

            processEventService.ProcessNeighbourAddedEvent(neighbour);
        }

        public override ProtoEvent Create()
        {
            return new NeighbourAddedEvent();
        }

        public override Priority EventPriority
        {
            get
            {
                return Priority.MainThread;
            }
        }
    }
}
