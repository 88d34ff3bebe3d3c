// Stand-in for the game's server: the actions on a map — blocks, doors, hands, chat, the other players, teleport and chunk rent.
using System;
using System.Collections.Generic;
using System.Linq;
using protocol;

namespace GameServer
{
    public partial class Connection
    {
        public const int MaxChunkTitleLength = 32;

        private static pMessage Message(pMessage.Type type, Action<pMessage> fill)
        {
            var message = new pMessage { type = type };
            fill(message);
            return message;
        }

        /// <summary>Sends to every other player active on this map.</summary>
        private void ToOthers(pMessage ev)
        {
            foreach (var other in _world.Present.Values.Where(c => c != this).ToList())
                other.Send(ev);
        }

        /// <summary>Sends to every other active player who has that chunk.</summary>
        private void ToOthersWith(int chunkX, int chunkZ, pMessage ev)
        {
            foreach (var other in _world.Present.Values.Where(c => c != this && c._session.Subscribed.Contains((chunkX, chunkZ))).ToList())
                other.Send(ev);
        }

        /// <summary>How the others see this player: NEIGHBOUR_ADDED_EVENT's fields.</summary>
        private pMessage Neighbour()
        {
            var player = Player();
            var neighbour = new pNeighbourAddedEvent
            {
                player_id = _account.Id,
                player_nickname = _account.Nickname,
                player_skin = AccountInfo().skin,
                player_hand_item = player.HandItem,
                armor = new pArmor(),
                player_position = player.Position,
                is_alive = PlayerInfo().health > 0
            };
            return new pMessage { type = pMessage.Type.NEIGHBOUR_ADDED_EVENT, neighbour_added_event = neighbour };
        }

        /// <summary>
        /// The player is active on the map (PLAYER_ACTIVATED, or a rejoin): the others get it as a
        /// neighbour, and the returned events give it theirs.
        /// </summary>
        private List<pMessage> Activate()
        {
            var events = new List<pMessage>();
            if (_world.Present.TryGetValue(_account.Id, out var present) && present == this)
                return events;
            _world.Present[_account.Id] = this;
            ToOthers(Neighbour());
            foreach (var other in _world.Present.Values.Where(c => c != this))
                events.Add(other.Neighbour());
            return events;
        }

        /// <summary>The player leaves the map, logs out or drops: the others remove it.</summary>
        private void Deactivate()
        {
            if (_account == null || !_world.Present.TryGetValue(_account.Id, out var present) || present != this)
                return;
            _world.Present.Remove(_account.Id);
            ToOthers(Message(pMessage.Type.NEIGHBOUR_REMOVED_EVENT, m => m.neighbour_removed_event = new pNeighbourRemovedEvent { player_id = _account.Id }));
        }

        private pMessage PutBlockEvent(int chunkX, int chunkZ, (int Index, byte Id, byte Data) block)
        {
            return Message(pMessage.Type.PUT_BLOCK_EVENT, m => m.put_block_event = new pPutBlockEvent
            {
                chunk_position = new pChunkPosition { x = chunkX, z = chunkZ },
                block_index = block.Index,
                block_tdl = block.Id | block.Data << 16,
                player_id = _account.Id
            });
        }

        /// <summary>
        /// Keeps the block (and a door's upper half) and shows it to the others; in a chunk that
        /// someone else rents it fails, and the player gets the block that stays there.
        /// </summary>
        private void PutBlock(pPutBlockAction put, List<pMessage> events)
        {
            if (_session == null || !_session.OnMap)
                return;
            var x = put.chunk_position.x;
            var z = put.chunk_position.z;
            var renter = _world.Renter(x, z);
            if (renter != 0 && renter != _account.Id)
            {
                events.Add(Message(pMessage.Type.PUT_BLOCK_FAILED_EVENT, m => m.put_block_failed_event = new pPutBlockFailedEvent { error_code = ActionError.PRIVATE_CHUNK_RESTRICTION }));
                var kept = _world.GetBlock(x, z, put.block_index);
                events.Add(PutBlockEvent(x, z, (put.block_index, kept.Id, kept.Data)));
                return;
            }
            foreach (var block in _world.Put(x, z, put.block_index, (byte)put.block_tdl, (byte)(put.block_tdl >> 16)))
                ToOthersWith(x, z, PutBlockEvent(x, z, block));
        }

        /// <summary>Opens or closes a door (both halves), trapdoor or fence gate; the others see it.</summary>
        private void UseBlock(pUseBlockAction use, List<pMessage> events)
        {
            var x = use.chunk_position.x;
            var z = use.chunk_position.z;
            var renter = _session != null && _session.OnMap ? _world.Renter(x, z) : -1;
            var used = renter == 0 || renter == _account.Id ? _world.Use(x, z, use.block_index) : null;
            if (used == null)
            {
                var error = renter == -1 ? ActionError.MAP_NOT_JOINED : renter == 0 || renter == _account.Id ? ActionError.UNUSABLE_BLOCK_USED : ActionError.PRIVATE_CHUNK_RESTRICTION;
                events.Add(Message(pMessage.Type.USE_BLOCK_FAILED_EVENT, m => m.use_block_failed_event = new pUseBlockFailedEvent { error_code = error }));
                return;
            }
            foreach (var block in used)
                ToOthersWith(x, z, PutBlockEvent(x, z, block));
        }

        /// <summary>Digging and item changes show on the others' view of this player.</summary>
        private void Hand(pHandAction hand)
        {
            if (_session == null || !_session.OnMap)
                return;
            if (hand.gesture == HandGesture.CHANGE_ITEM)
                Player().HandItem = hand.item;
            ToOthers(Message(pMessage.Type.HAND_EVENT, m => m.hand_event = new pHandEvent { player_id = _account.Id, gesture = hand.gesture, item = hand.item }));
        }

        /// <summary>A line to everyone on the map, the sender included; empty or too long fails.</summary>
        private void Chat(pChatAction chat, List<pMessage> events)
        {
            var error = _session == null || !_session.OnMap ? ActionError.MAP_NOT_JOINED
                : string.IsNullOrWhiteSpace(chat.message) || chat.message.Length > Settings().max_chat_message_length ? ActionError.INVALID_CHAT_MESSAGE
                : (ActionError?)null;
            if (error != null)
            {
                events.Add(Message(pMessage.Type.CHAT_FAILED_EVENT, m => m.chat_failed_event = new pChatFailedEvent { error_code = error.Value }));
                return;
            }
            var line = Message(pMessage.Type.CHAT_EVENT, m => m.chat_event = new pChatEvent { player_id = _account.Id, message = chat.message });
            events.Add(line);
            ToOthers(line);
        }

        /// <summary>To another player on the map, to the middle of a chunk, or (neither) to the spawn.</summary>
        private void Teleport(pTeleportAction teleport, List<pMessage> events)
        {
            pMapPosition position = null;
            var error = ActionError.MAP_NOT_JOINED;
            if (_session != null && _session.OnMap)
            {
                if (teleport.target_user_id != 0)
                {
                    error = ActionError.NEIGHBOUR_NOT_ON_MAP;
                    if (teleport.target_user_id != _account.Id && _world.Present.TryGetValue(teleport.target_user_id, out var target))
                    {
                        var at = target.Player().Position;
                        position = new pMapPosition { chunk_position = new pChunkPosition { x = at.chunk_position.x, z = at.chunk_position.z }, x = at.x, y = at.y, z = at.z, yaw = at.yaw, pitch = at.pitch };
                    }
                }
                else
                {
                    var chunk = teleport.target_chunk_position ?? new pChunkPosition();
                    position = new pMapPosition { chunk_position = new pChunkPosition { x = chunk.x, z = chunk.z }, x = 8.5f, y = _world.SurfaceY(chunk.x, chunk.z, 8, 8), z = 8.5f };
                }
            }
            if (position == null)
            {
                events.Add(Message(pMessage.Type.TELEPORT_FAILED_EVENT, m => m.teleport_failed_event = new pTeleportFailedEvent { error_code = error }));
                return;
            }
            Player().Position = position;
            events.Add(Message(pMessage.Type.TELEPORT_SUCCEEDED_EVENT, m => m.teleport_succeeded_event = new pTeleportSucceededEvent { player_position = position }));
            ToOthers(Message(pMessage.Type.PLAYER_MOVE_EVENT, m => m.player_move_event = new pPlayerMoveEvent { player_id = _account.Id, player_position = position, is_instant = true }));
        }

        /// <summary>This account's rented chunks on every map, expired ones too until cleaned up.</summary>
        private IEnumerable<pRentedChunk> RentedChunks()
        {
            foreach (var world in Program.Worlds.Values)
                foreach (var rent in world.Rents.Where(r => r.Value.Renter == _account.Id))
                {
                    var (x, z) = World.Position(rent.Key);
                    yield return new pRentedChunk { position = new pChunkPosition { x = x, z = z }, rent_time_left = rent.Value.TimeLeft, title = rent.Value.Title };
                }
        }

        /// <summary>After a rent change: the account, each chunk's rent fields (to the others who have it too), then success.</summary>
        private void RentChanged(IEnumerable<pChunkPosition> chunks, pMessage succeeded, List<pMessage> events)
        {
            events.Add(Message(pMessage.Type.USER_ACCOUNT_UPDATED_EVENT, m => m.user_account_updated_event = new pUserAccountUpdatedEvent { user_account_info = AccountInfo() }));
            foreach (var c in chunks)
            {
                var data = Message(pMessage.Type.CHUNK_DATA_EVENT, m => m.chunk_data_event = _world.ChunkData(c.x, c.z, false));
                events.Add(data);
                ToOthersWith(c.x, c.z, data);
            }
            events.Add(succeeded);
        }

        /// <summary>
        /// Rents chunks for some days at the settings' daily price each; a chunk this player
        /// rents already is renewed from its end.
        /// </summary>
        private void RentChunks(pRentChunksAction rent, List<pMessage> events)
        {
            var chunks = rent.chunk_positions;
            var price = Settings().daily_chunk_rent_price * rent.days * chunks.Count;
            ActionError? error = null;
            foreach (var c in chunks)
            {
                var renter = _world.Renter(c.x, c.z);
                if (!_world.Rentable)
                    error = ActionError.FORBIDDEN_RENT_ZONE;
                else if (World.IsSpawn(c.x, c.z))
                    error = ActionError.SPAWN_ZONE_RESTRICTION;
                else if (renter != 0 && renter != _account.Id)
                    error = ActionError.PRIVATE_CHUNK_RESTRICTION;
            }
            if (error == null && price > _account.Coins)
                error = ActionError.INSUFFICIENT_FUNDS;
            if (error != null)
            {
                events.Add(Message(pMessage.Type.RENT_CHUNKS_FAILED_EVENT, m => m.rent_chunks_failed_event = new pRentChunksFailedEvent { error_code = error.Value }));
                return;
            }
            _account.Coins -= price;
            Console.WriteLine($"{_tag} rents {chunks.Count} chunks for {rent.days} days: {price} coins, {_account.Coins} left");
            foreach (var c in chunks)
            {
                var kept = _world.RentOf(c.x, c.z);
                var renewed = kept != null && kept.Renter == _account.Id && kept.TimeLeft > 0;
                var start = renewed ? kept.Until : Program.Now;
                var title = kept != null && kept.Renter == _account.Id ? kept.Title : null;
                _world.Rents[World.Key(c.x, c.z)] = new Rent { Renter = _account.Id, Until = start + rent.days * Program.DayMillis, Title = title };
            }
            RentChanged(chunks, Message(pMessage.Type.RENT_CHUNKS_SUCCEEDED_EVENT, m => m.rent_chunks_succeeded_event = new pRentChunksSucceededEvent()), events);
        }

        private void SetChunkTitle(pSetChunkTitleAction set, List<pMessage> events)
        {
            var rent = _world.RentOf(set.chunk_position.x, set.chunk_position.z);
            var error = rent == null || rent.Renter != _account.Id ? ActionError.IS_NOT_CHUNK_RENTER
                : (set.title ?? "").Length > MaxChunkTitleLength ? ActionError.CHUNK_TITLE_TOO_LONG
                : (ActionError?)null;
            if (error != null)
            {
                events.Add(Message(pMessage.Type.SET_CHUNK_TITLE_FAILED_EVENT, m => m.set_chunk_title_failed_event = new pSetChunkTitleFailedEvent { error_code = error.Value }));
                return;
            }
            rent.Title = string.IsNullOrWhiteSpace(set.title) ? null : set.title.Trim();
            events.Add(Message(pMessage.Type.USER_ACCOUNT_UPDATED_EVENT, m => m.user_account_updated_event = new pUserAccountUpdatedEvent { user_account_info = AccountInfo() }));
            events.Add(Message(pMessage.Type.SET_CHUNK_TITLE_SUCCEEDED_EVENT, m => m.set_chunk_title_succeeded_event = new pSetChunkTitleSucceededEvent()));
        }

        /// <summary>
        /// This player's chunks stop being rented and can be rented again; their blocks stay, as
        /// any unrented chunk's changes, for World.ChangesDays from now.
        /// </summary>
        private void CleanupRentedChunks(pCleanupRentedChunksAction cleanup, List<pMessage> events)
        {
            var chunks = cleanup.chunk_positions;
            if (chunks.Any(c => _world.RentOf(c.x, c.z)?.Renter != _account.Id))
            {
                events.Add(Message(pMessage.Type.CLEANUP_RENTED_CHUNKS_FAILED_EVENT, m => m.cleanup_rented_chunks_failed_event = new pCleanupRentedChunksFailedEvent { error_code = ActionError.IS_NOT_CHUNK_RENTER }));
                return;
            }
            foreach (var c in chunks)
            {
                _world.Rents.Remove(World.Key(c.x, c.z));
                if (_world.Changes.TryGetValue(World.Key(c.x, c.z), out var changes))
                    changes.ChangedAt = Program.Now;
            }
            RentChanged(chunks, Message(pMessage.Type.CLEANUP_RENTED_CHUNKS_SUCCEEDED_EVENT, m => m.cleanup_rented_chunks_succeeded_event = new pCleanupRentedChunksSucceededEvent()), events);
        }
    }
}
