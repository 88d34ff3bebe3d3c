/*
 * Builds a join_map_action in one of two ways. The first sends only a flag asking to restore the
 * last position. The second names an explicit chunk and sets that flag to false. The action is
 * requested from the main menu and has logging on, and ToString prints the chunk only when one was
 * set.
 */
using protocol;
using Planet.Tools.Map;
using Planet.Tools;

namespace Planet.Model.Network.Protobuf.Action
{
    internal class JoinMapAction : ProtoAction
    {
        public JoinMapAction(bool restoreLastPosition)
        {
            var joinMapAction = new pJoinMapAction { should_restore_last_position = restoreLastPosition };
            Msg.join_map_action = joinMapAction;
        }

        /// <summary>
        /// Joining at a given chunk writes should_restore_last_position = false explicitly, so a
        /// message with a chunk never also asks to restore.
        /// </summary>
        public JoinMapAction(Vector2i chunkPos)
        {
            var joinMapAction = new pJoinMapAction
            {
                should_restore_last_position = false,
                chunk_position = new pChunkPosition
                {
                    x = chunkPos.X,
                    z = chunkPos.Z
                }
            };
            Msg.join_map_action = joinMapAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get { return pMessage.Type.JOIN_MAP_ACTION; }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get { return Msg.join_map_action; }
        }

        /// <summary>
        /// Joining is requested from MainMenu, unlike most actions here, which require OnMap.
        /// </summary>
        public override Enums.GameState RequiredGameState
        {
            get { return Enums.GameState.MainMenu; }
        }


        public override bool Logging
        {
            get { return true; }
        }

        public override string ToString()
        {
            // The flag-only constructor never assigns chunk_position, so it stays null and the
            // second format is used. For example, new JoinMapAction(true) prints "...
            // [should_restore_last_position: True; chunk_position: null]".
            if (Msg.join_map_action.chunk_position != null)
            return string.Format("{0} [should_restore_last_position: {1}; chunk_position: {2}]", Msg.join_map_action,
            Msg.join_map_action.should_restore_last_position,
            new Vector2i(Msg.join_map_action.chunk_position.x, Msg.join_map_action.chunk_position.z));

            return string.Format("{0} [should_restore_last_position: {1}; chunk_position: null]", Msg.join_map_action,
            Msg.join_map_action.should_restore_last_position);
            
        }
    }
}
