/*
 * Builds a hit_entity_action that names the entity to hit by id and tags it HIT_ENTITY_ACTION. It
 * is only valid while OnMap.
 */
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Network.Protobuf.Action
{
    public class HitEntityAction : ProtoAction
    {
        public HitEntityAction(long entityId)
        {
            // The constructor takes no chunk argument, so chunk_position is a fresh pChunkPosition
            // carrying only that type's defaults.
            var hitEntityAction = new pHitEntityAction
            {
                entity_id = entityId,
                chunk_position = new pChunkPosition()
            };
            Msg.hit_entity_action = hitEntityAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.HIT_ENTITY_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.hit_entity_action; }
        }

        public override Enums.GameState RequiredGameState
        {
            get { return Enums.GameState.OnMap; }
        }
    }
}
