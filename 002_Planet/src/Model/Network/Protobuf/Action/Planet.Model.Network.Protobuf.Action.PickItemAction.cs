/*
 * Builds a pick_item_action that names an entity by id together with the chunk coordinates given
 * for it. It is only valid while OnMap.
 */
using protocol;
using Planet.Tools.Map;
using Planet.Tools;

namespace Planet.Model.Network.Protobuf.Action
{
    public class PickItemAction : ProtoAction
    {
        /// <summary>
        /// Unlike HitEntityAction, which sends an empty chunk position, this fills chunk_position
        /// from the caller's coordinates alongside the entity id.
        /// </summary>
        public PickItemAction(long entityId, Vector2i chunkPositon)
        {
            var pickItemAction = new pPickItemAction()
            {
                chunk_position = new pChunkPosition()
                {
                    x = chunkPositon.X,
                    z = chunkPositon.Z
                },
                entity_id = entityId
            };
            Msg.pick_item_action = pickItemAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.PICK_ITEM_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.pick_item_action; }
        }

        public override Enums.GameState RequiredGameState
        {
            get { return Enums.GameState.OnMap; }
        }
    }
}
