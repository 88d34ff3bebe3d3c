/*
 * Turns the inbound byte stream into event objects. The constructor fills a table that maps each
 * message type to one prototype event. Parse reads one length-prefixed pMessage envelope, looks up
 * its type, gets a new instance from the prototype's Create, lets it take its payload with
 * SetProtoEvent, and returns it. The prototypes are only ever asked to Create, and the table is
 * written only during construction. Stream end and disposal errors propagate, while other failures
 * give null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Assets.Scripts.Model.Network.protobuf.Event;
using Planet.Model.Network.Protobuf.Event;
using Planet.Tools;
using protocol;

namespace Planet.Model.Network.Protobuf
{
    public class ProtoEventParser : IProtoEventParser
    {
        /// <summary>
        /// Keys are message types and values are prototype events used only for their Create
        /// method. A type missing here makes Parse log an error and return null.
        /// </summary>
        private readonly Dictionary<pMessage.Type, ProtoEvent> _eventsMapping =
            new Dictionary<pMessage.Type, ProtoEvent>();

        /// <summary>
        /// A separate instance from the static serializer in Message, used here only for reading.
        /// </summary>
        private readonly LorleTix _lorleTix = new LorleTix();

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key, so registering one type twice
        /// makes constructing the parser fail.
        /// </summary>
        public ProtoEventParser()
        {
            _eventsMapping.Add(pMessage.Type.SETUP_PROTOCOL_SUCCEEDED_EVENT, new SetupProtocolSucceeded());
            _eventsMapping.Add(pMessage.Type.SETUP_PROTOCOL_FAILED_EVENT, new SetupProtocolFailed());
            _eventsMapping.Add(pMessage.Type.LOGIN_SUCCEEDED_EVENT, new LoginSucceeded());
            _eventsMapping.Add(pMessage.Type.LOGIN_FAILED_EVENT, new LoginFailed());
            _eventsMapping.Add(pMessage.Type.LOGOUT_SUCCEEDED_EVENT, new LogoutSucceeded());
            _eventsMapping.Add(pMessage.Type.NOTIFICATION_MESSAGE_EVENT, new NotificationMessageEvent());
            _eventsMapping.Add(pMessage.Type.REMOTE_LOGOUT_EVENT, new RemoteLogoutEvent());
            _eventsMapping.Add(pMessage.Type.JOIN_MAP_SUCCEEDED_EVENT, new JoinMapSucceeded());
            _eventsMapping.Add(pMessage.Type.JOIN_MAP_FAILED_EVENT, new JoinMapFailed());
            _eventsMapping.Add(pMessage.Type.BONUS_GRANTED_EVENT, new BonusGrantedEvent());
            _eventsMapping.Add(pMessage.Type.CHUNK_DATA_EVENT, new ChunkDataEvent());
            _eventsMapping.Add(pMessage.Type.PUT_BLOCK_EVENT, new PutBlockEvent());
            _eventsMapping.Add(pMessage.Type.PUT_BLOCK_FAILED_EVENT, new PutBlockFailedEvent());
            _eventsMapping.Add(pMessage.Type.NEIGHBOUR_ADDED_EVENT, new NeighbourAddedEvent());
            _eventsMapping.Add(pMessage.Type.NEIGHBOUR_REMOVED_EVENT, new NeighbourRemovedEvent());
            _eventsMapping.Add(pMessage.Type.HAND_EVENT, new HandEvent());
            _eventsMapping.Add(pMessage.Type.HAND_ACTION_FAILED_EVENT, new HandActionFailedEvent());
            _eventsMapping.Add(pMessage.Type.USER_ACCOUNT_UPDATED_EVENT, new UserAccountUpdatedEvent());
            _eventsMapping.Add(pMessage.Type.MAP_LEFT_EVENT, new MapLeftEvent());
            _eventsMapping.Add(pMessage.Type.LEAVE_MAP_FAILED_EVENT, new LeaveMapFailedEvent());
            _eventsMapping.Add(pMessage.Type.SUBSCRIBE_CHUNKS_FAILED_EVENT, new SubscribeChunksFailedEvent());
            _eventsMapping.Add(pMessage.Type.UNSUBSCRIBE_CHUNKS_FAILED_EVENT, new UnsubscribeChunksFailedEvent());
            _eventsMapping.Add(pMessage.Type.RESTORE_USER_SESSION_FAILED_EVENT, new RestoreSessionFailedEvent());
            _eventsMapping.Add(pMessage.Type.RESTORE_USER_SESSION_SUCCEEDED_EVENT, new RestoreSessionSucceededEvent());
            _eventsMapping.Add(pMessage.Type.REGISTER_SUCCEEDED_EVENT, new RegisterSucceeded());
            _eventsMapping.Add(pMessage.Type.REGISTER_FAILED_EVENT, new RegisterFailed());
            // The type name and the class name differ here: PLAYER_MOVE_EVENT is decoded as an
            // EnemyMoveEvent, so trace this message by its type rather than by class name.
            _eventsMapping.Add(pMessage.Type.PLAYER_MOVE_EVENT, new EnemyMoveEvent());
            _eventsMapping.Add(pMessage.Type.PING_EVENT, new PingEvent());
            _eventsMapping.Add(pMessage.Type.CHAT_EVENT, new ProtoChatEvent());
            _eventsMapping.Add(pMessage.Type.CHAT_FAILED_EVENT, new ProtoChatFailedEvent());
            _eventsMapping.Add(pMessage.Type.POSITION_CHANGED_EVENT, new PositionChangedEvent());
            _eventsMapping.Add(pMessage.Type.PLAYER_MOVE_FAILED_EVENT, new PlayerMoveFailedEvent());
            _eventsMapping.Add(pMessage.Type.CHANGE_NICKNAME_FAILED_EVENT, new ChangeNicknameFailedEvent());
            _eventsMapping.Add(pMessage.Type.CHANGE_NICKNAME_SUCCEEDED_EVENT, new ChangeNicknameSucceededEvent());
            _eventsMapping.Add(pMessage.Type.CHANGE_SKIN_FAILED_EVENT, new ChangeSkinFailedEvent());
            _eventsMapping.Add(pMessage.Type.CHANGE_SKIN_SUCCEEDED_EVENT, new ChangeSkinSucceededEvent());
            _eventsMapping.Add(pMessage.Type.TELEPORT_FAILED_EVENT, new TeleportFailedEvent());
            _eventsMapping.Add(pMessage.Type.TELEPORT_SUCCEEDED_EVENT, new TeleportSucceededEvent());
            _eventsMapping.Add(pMessage.Type.UPDATE_TICK_EVENT, new UpdateTickEvent());
            _eventsMapping.Add(pMessage.Type.ACTION_FAILED_EVENT, new ActionFailedEvent());
            _eventsMapping.Add(pMessage.Type.BLOCK_ENTITY_OPENED_EVENT, new BlockEntityOpenedEvent());
            _eventsMapping.Add(pMessage.Type.BLOCK_ENTITY_CLOSED_EVENT, new BlockEntityClosedEvent());
            _eventsMapping.Add(pMessage.Type.OPEN_BLOCK_ENTITY_FAILED_EVENT, new OpenBlockEntityFailedEvent());
            _eventsMapping.Add(pMessage.Type.INVENTORY_UPDATED_EVENT, new InventoryUpdatedEvent());
            _eventsMapping.Add(pMessage.Type.MAP_ENTITY_UPDATED_EVENT, new MapEntityUpdatedEvent());
            _eventsMapping.Add(pMessage.Type.MAP_ENTITY_REMOVED_EVENT, new MapEntityRemovedEvent());
            _eventsMapping.Add(pMessage.Type.PLAYER_INFO_UPDATED_EVENT, new PlayerInfoUpdatedEvent());
            _eventsMapping.Add(pMessage.Type.ENTITY_DAMAGED_EVENT, new EntityDamagedEvent());
            _eventsMapping.Add(pMessage.Type.NEIGHBOUR_STATUS_CHANGED_EVENT, new NeighbourStatusChangedEvent());
            _eventsMapping.Add(pMessage.Type.MAP_REJOINED_EVENT, new MapRejoinedEvent());
            _eventsMapping.Add(pMessage.Type.USE_BLOCK_FAILED_EVENT, new UseBlockFailed());
            _eventsMapping.Add(pMessage.Type.EXCHANGE_FAILED_EVENT, new ExchangeFailedEvent());
            _eventsMapping.Add(pMessage.Type.EXCHANGE_SUCCEEDED_EVENT, new ExchangeSucceededEvent());
            _eventsMapping.Add(pMessage.Type.PURCHASE_SUCCEEDED_EVENT, new PurchaseSucceededEvent());
            _eventsMapping.Add(pMessage.Type.PURCHASE_FAILED_EVENT, new PurchaseFailedEvent());
            _eventsMapping.Add(pMessage.Type.PORTAL_STATUS_EVENT, new PortalStatusEvent());
            _eventsMapping.Add(pMessage.Type.CRAFTING_SUCCEEDED_EVENT, new CraftingSucceededEvent());
            _eventsMapping.Add(pMessage.Type.CRAFTING_FAILED_EVENT, new CraftingFailedEvent());
            _eventsMapping.Add(pMessage.Type.BLOCK_ENTITY_UPDATED_EVENT, new BlockEntityUpdatedEvent());
            _eventsMapping.Add(pMessage.Type.PICK_ITEM_FAILED_EVENT, new PickItemFailedEvent());
            _eventsMapping.Add(pMessage.Type.RENT_CHUNKS_SUCCEEDED_EVENT, new RentChunksSucceededEvent());
            _eventsMapping.Add(pMessage.Type.RENT_CHUNKS_FAILED_EVENT, new RentChunksFailedEvent());
            _eventsMapping.Add(pMessage.Type.SET_CHUNK_TITLE_FAILED_EVENT, new SetChunkTitleFailedEvent());
            _eventsMapping.Add(pMessage.Type.SET_CHUNK_TITLE_SUCCEEDED_EVENT, new SetChunkTitleSucceededEvent());
            _eventsMapping.Add(pMessage.Type.PLAYER_UPDATED_EVENT, new PlayerUpdatedEvent());
            _eventsMapping.Add(pMessage.Type.CLEANUP_RENTED_CHUNKS_FAILED_EVENT, new CleanupRentedChunksFailedEvent());
            _eventsMapping.Add(pMessage.Type.CLEANUP_RENTED_CHUNKS_SUCCEEDED_EVENT, new CleanupRentedChunksSucceededEvent());
            // To support another server event, add its pair here. Its class also needs a Create
            // that returns a fresh instance of itself, since Parse never returns the prototype.
            _eventsMapping.Add(pMessage.Type.PRODUCTS_UPDATED_EVENT, new ProductsUpdatedEvent());
        }

        /// <summary>
        /// Reads one message framed by a 4-byte big-endian length. It returns null for an unmapped
        /// type or an undecodable payload, so callers must handle null; the end of the stream
        /// throws IOException.
        /// </summary>
        public ProtoEvent Parse(Stream stream)
        {
            // The specific IOException and ObjectDisposedException handlers sit before the general
            // one. Stream failures therefore reach the caller, while decode errors only yield
            // null.
            try
            {
                // Reads a 4-byte big-endian length, then that many bytes as one pMessage; for
                // example, a 300-byte payload is preceded by 00 00 01 2C.
                var msg = (pMessage) _lorleTix
                    .DeserializeWithLengthPrefix(stream, null,
                        typeof (pMessage),
                        ProtoBuf.PrefixStyle.Fixed32BigEndian, 0);
                // A null result is turned into an IOException below, so the caller sees it the
                // same way as a broken stream.
                if (msg != null)
                {
                    ProtoEvent ev;
                    // TryGetValue leaves ev null when the type has no entry, which routes the
                    // message to the error log below instead of throwing KeyNotFoundException.
                    _eventsMapping.TryGetValue(msg.type, out ev);
                    if (ev != null)
                    {
                        // Each message gets its own event object, so two messages of one type
                        // never share an _event field. For example, a TELEPORT_FAILED_EVENT
                        // envelope finds the TeleportFailedEvent prototype, Create returns a new
                        // TeleportFailedEvent, and SetProtoEvent stores the envelope's
                        // teleport_failed_event in it.
                        ProtoEvent lannenixEvent = ev.Create();
                        lannenixEvent.SetProtoEvent(msg);
                        // The concatenation calls the event's ToString. An exception there lands
                        // in the general catch, and Parse returns null for that message.
                        Logger.Log(Logger.LogComponents.ActionsEvents,
                            "Proto event: " + lannenixEvent + " received.");
                        return lannenixEvent;
                    }
                    // This is reached only for a decoded envelope whose type has no entry; the
                    // method then falls through to return null.
                    Logger.LogError("Proto event: " + msg.type + " not processing.");
                }
                else
                {
                    // This is thrown inside the try, so the IOException handler below logs it and
                    // rethrows it.
                    throw new IOException("End of stream");
                }

                return null;
            }
            catch (IOException e)
            {
                // This handler covers both read failures from the stream and the end-of-stream
                // exception thrown above.
                Logger.LogError("IOException :" + e);
                // A bare throw keeps the original stack trace, so the caller sees where the read
                // failed.
                throw;
            }
            catch (ObjectDisposedException e)
            {
                // ObjectDisposedException does not derive from IOException. Without this handler,
                // a stream closed during a read would be turned into a null result by the general
                // catch.
                Logger.LogError("ObjectDisposedException :" + e);
                throw;
            }
            catch (System.Exception e)
            {
                // Any other error, such as a payload that cannot be decoded or an exception from
                // SetProtoEvent or ToString, is logged and returned as null rather than thrown.
                Logger.LogError("Failed to deserialize ProtoBuff event " + e);
                return null;
            }
        }
    }
}
