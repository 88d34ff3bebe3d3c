/*
 * Stands in for a game server during the tutorial. It answers each outgoing action message from
 * the tutorial action service by raising the matching events on the process event service. Joining
 * the map forces a look radius of 3, reports a spawn at chunk (0,0) and height 51, and streams
 * chunk data through LoadChunks. Chunks listed in _chunksData go out as spawn chunks, and every
 * other chunk as a flat non-spawn chunk. Inventory, chest, furnace, pick, drop and craft actions
 * are answered with stack sizes computed from the current local inventory and tile entity. Between
 * actions the class keeps the hand slot, the open tile entity, the last accepted position, an
 * entity id counter and the saved look radius.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using Planet.Controller;
using Planet.Controller.Entity;
using Planet.Controller.Inventory;
using Planet.Controller.Map;
using Planet.Controller.Shared.Spinner;
using Planet.Enums;
using Planet.Model.Craft;
using Planet.Model.Entity;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Inventory;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Model.Network.Protobuf.Elements;
using Planet.Model.Options;
using Planet.Model.Tutorial;
using Planet.Service.EntityPool;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Tools.Map;
using UnityEngine;
using Thread = System.Threading.Thread;
using IChunk = Planet.Model.Map.IChunk;
using protocol;
using Random = System.Random;
using Uniject.Interface;

namespace Planet.Service.Tutorial
{
    public class LocalServer : IReleasable, ILocalServer
    {
        #region Private properties

        /// <summary>
        /// Shared by every instance because it is static, so ids keep counting up across tutorial
        /// sessions. It starts at 0, and each spawned item entity (from block removal or a drop)
        /// takes the current value and then increments it, so the first entity gets id 0 and the
        /// next gets 1.
        /// </summary>
        private static long _mapEntityId;
        /// <summary>
        /// Player inventory slot currently held in hand. The CHANGE_ITEM hand gesture sets it, and
        /// it starts at 0. PUT_BLOCK_ACTION reads it to decide which slot loses one item when a
        /// block is placed.
        /// </summary>
        private int _currentInventorySlot;
        /// <summary>
        /// Local model of the block entity the player has open. OPEN_BLOCK_ENTITY_ACTION sets it
        /// and CLOSE_BLOCK_ENTITY_ACTION clears it. MOVE_INVENTORY_ITEM_ACTION reads its Type to
        /// pick chest or furnace handling, and reads its slots to compute the new stack sizes.
        /// </summary>
        private ITileEntity _activeTileEntity;

        /// <summary>
        /// ChunkletLookRadius as it was before JOIN_MAP_ACTION forced it to 3. LEAVE_MAP_ACTION
        /// writes it back.
        /// </summary>
        private int _initialLoadRadius;

        /// <summary>
        /// Packed block data for every chunk in the load radius that has no entry in _chunksData.
        /// It inflates to 186,288 of 196,608 bytes and fails its CRC, so it can't be parsed:
        /// LoadChunks sends TutorialChunksData.FlatChunk in its place, with is_spawn false.
        /// </summary>
        private readonly byte[] _chunkData = new byte[]
        {
            31, 139, 8, 0, 0, 0, 0, 0, 0, 0, 237, 215, 209, 13, 194, 48, 16, 68, 65, 99, 176, 242, 73, 255, 221, 34, 151,
            0, 66, 24, 237, 206, 171, 224, 38, 23, 69, 185, 235, 254, 110, 115, 36, 117, 241, 243, 243, 243, 243, 243,
            243, 243, 243, 243,
            243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 159, 30, 249, 171, 241, 243, 243, 243, 243,
            243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 39, 197, 207,
            207, 207, 207, 207, 207, 207, 207,
            207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 159, 20, 63, 63, 63, 63, 63, 63, 63,
            63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 127, 82, 252, 252, 252, 252, 252, 252, 252,
            252, 252, 252, 252, 252, 252, 252,
            252, 252, 252, 252, 252, 252, 252, 252, 252, 252, 73, 241, 243, 243, 243, 243, 243, 243, 243, 243, 243,
            243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 39, 197, 207, 207, 207,
            207, 207, 207, 207, 207,
            207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 159, 20, 63, 63, 63, 63, 63, 63, 63,
            63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 127, 82, 252, 252, 252, 252, 252, 252,
            252, 252, 252, 252, 252, 252, 252,
            252, 252, 252, 252, 252, 252, 252, 252, 252, 252, 252, 73, 241, 243, 243, 243, 243, 243, 243, 243, 243,
            243, 243, 243, 183, 248, 63, 172, 253, 33, 240, 119, 215, 236, 127, 172, 110, 255, 109, 240, 55, 251, 219,
            223, 255, 57, 186, 253, 59, 254, 238, 248, 187, 227, 239, 142, 191, 187, 102, 255, 220, 157, 30, 226, 96,
            237, 255, 191, 252, 252, 252, 189, 45, 223, 255, 234, 253, 239, 154,
            253, 237, 251, 231, 231, 231, 239, 174, 217, 223, 190, 255, 118, 191, 36, 73, 146, 36, 181, 212, 126, 255,
            181, 251, 37, 245, 182, 78, 15, 32, 73, 146, 164, 159, 230, 254, 149, 36, 73, 146, 36, 169, 35, 247, 191,
            36,
            73, 146, 36, 73, 146, 36, 73, 146, 36, 73, 146, 36, 73, 146, 36, 73, 146, 36, 73, 146, 36, 73, 146, 36, 73,
            146, 36, 73, 146, 36, 73, 146, 36, 73, 146, 36, 73, 146, 36, 73, 146, 36, 73, 146, 36, 73, 146, 36, 73, 146,
            36, 73, 146, 36, 73, 146, 36, 73, 146, 36, 233, 223, 123, 38, 197, 207, 207, 207, 207, 207, 207, 207, 207,
            207,
            207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 159, 20, 63, 63, 63, 63, 63, 63,
            63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 127, 82, 252, 252, 252, 252, 252, 252,
            252, 252, 252, 252, 252, 252, 252, 252,
            252, 252, 252, 252, 252, 252, 252, 252, 252, 252, 73, 241, 243, 243, 243, 243, 243, 243, 243, 243, 243,
            243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 39, 197, 207, 207, 207,
            207, 207, 207, 207, 207,
            207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 159, 20, 63, 63, 63, 63, 63, 63, 63,
            63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 63, 127, 82, 252, 252, 252, 252, 252, 252,
            252, 252, 252, 252, 252, 252, 252,
            252, 252, 252, 252, 252, 252, 252, 252, 252, 252, 252, 73, 241, 243, 243, 243, 243, 243, 243, 243, 243,
            243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 243, 39, 197, 207, 207,
            207, 207, 207, 207, 207, 207,
            207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 207, 159, 20, 63, 63, 63, 63, 63, 63, 63,
            63, 63, 63, 127, 143, 255, 5, 147, 55, 190, 80, 0, 0, 3, 0
        };

        /// <summary>
        /// Maps a chunk column position to its hand-authored packed block data. A position that has
        /// a key here is sent by LoadChunks with is_spawn true. Any position inside the look radius
        /// without a key gets TutorialChunksData.FlatChunk with is_spawn false.
        /// </summary>
        private readonly Dictionary<Vector2i, byte[]> _chunksData = new Dictionary<Vector2i, byte[]>();

        #endregion

        #region Event handlers
        /// <summary>
        /// Raised by OnRespawn while handling RESPAWN_ACTION. It fires after the new player info
        /// has been sent and before LoadChunks(true) queues the chunk reload.
        /// </summary>
        public event Action Respawn;
        #endregion

        /// <summary>
        /// Stores the services and fills _chunksData. The two 'as' casts leave a field null when
        /// the argument doesn't implement the narrower interface. A null action service makes the
        /// subscription below throw NullReferenceException, so the caller must pass an
        /// ITutorialProcessActionService.
        /// </summary>
        public LocalServer(IProcessActionService tutorialProcessActionService,
            IProcessEventService processEventService, IOptionsService optionsService, IMap map,
            IEntityPoolService entityPoolService, IInventorySurvival inventorySurvival, IPlayerController playerController, IItemStackFactory itemStackFactory,
            ICraftRecipesService craftRecipesService, ITileEntityFactory tileEntityFactory, IThreadController threadController,
            ITimeController timeController, IDelayedStartLauncher delayedStartLauncher, IFurnaceRecipesService furnaceRecipesService,
            ISpinnerController spinnerController, IMapController mapController, ITutorialService tutorialService, IAccount account)
        {
            _processEventService = processEventService;
            _optionsService = optionsService;
            _map = map;
            _inventorySurvival = inventorySurvival;
            _playerController = playerController;
            _itemStackFactory = itemStackFactory;
            _craftRecipesService = craftRecipesService;
            _tileEntityFactory = tileEntityFactory;
            _threadController = threadController;
            _timeController = timeController;
            _delayedStartLauncher = delayedStartLauncher;
            _furnaceRecipesService = furnaceRecipesService;
            _spinnerController = spinnerController;
            _mapController = mapController;
            _account = account;
            _tutorialService = tutorialService;
            // The survival pool is needed for DroppableItemsPool in PICK_ITEM_ACTION. With any
            // other pool type this field is null.
            _entityPoolService = entityPoolService as ISurvivalEntityPoolService;
            _tutorialProcessActionService = tutorialProcessActionService as ITutorialProcessActionService;
            // Sent is the only input this class reacts to. Every action the client sends through
            // the tutorial service ends up in TutorialProcessActionServiceOnSent, and Release
            // removes this handler again.
            _tutorialProcessActionService.Sent += TutorialProcessActionServiceOnSent;

            // Spawn chunks cover rows |z| 2..3 for x from -1 to 1, and every z from -3 to 3 for
            // |x| 2..3. The 3x3 center around the origin is left out, so it is streamed as
            // non-spawn chunks and the player can move there. Dictionary.Add throws on a duplicate key,
            // so each position may be listed only once.
            _chunksData.Add(new Vector2i(0, 2), TutorialChunksData.chunk02);
            _chunksData.Add(new Vector2i(0, 3), TutorialChunksData.chunk03);

            _chunksData.Add(new Vector2i(0, -2), TutorialChunksData.chunk0_2);
            _chunksData.Add(new Vector2i(0, -3), TutorialChunksData.chunk0_3);

            _chunksData.Add(new Vector2i(1, 2), TutorialChunksData.chunk12);
            _chunksData.Add(new Vector2i(1, 3), TutorialChunksData.chunk13);

            _chunksData.Add(new Vector2i(1, -2), TutorialChunksData.chunk1_2);
            _chunksData.Add(new Vector2i(1, -3), TutorialChunksData.chunk1_3);

            _chunksData.Add(new Vector2i(2, 0), TutorialChunksData.chunk20);
            _chunksData.Add(new Vector2i(2, 1), TutorialChunksData.chunk21);
            _chunksData.Add(new Vector2i(2, 2), TutorialChunksData.chunk22);
            _chunksData.Add(new Vector2i(2, 3), TutorialChunksData.chunk23);

            _chunksData.Add(new Vector2i(2, -1), TutorialChunksData.chunk2_1);
            _chunksData.Add(new Vector2i(2, -2), TutorialChunksData.chunk2_2);
            _chunksData.Add(new Vector2i(2, -3), TutorialChunksData.chunk2_3);

            _chunksData.Add(new Vector2i(3, 0), TutorialChunksData.chunk30);
            _chunksData.Add(new Vector2i(3, 1), TutorialChunksData.chunk31);
            _chunksData.Add(new Vector2i(3, 2), TutorialChunksData.chunk32);
            _chunksData.Add(new Vector2i(3, 3), TutorialChunksData.chunk33);

            _chunksData.Add(new Vector2i(3, -1), TutorialChunksData.chunk3_1);
            _chunksData.Add(new Vector2i(3, -2), TutorialChunksData.chunk3_2);
            _chunksData.Add(new Vector2i(3, -3), TutorialChunksData.chunk3_3);

            _chunksData.Add(new Vector2i(-1, 2), TutorialChunksData.chunk_12);
            _chunksData.Add(new Vector2i(-1, 3), TutorialChunksData.chunk_13);

            _chunksData.Add(new Vector2i(-1, -2), TutorialChunksData.chunk_1_2);
            _chunksData.Add(new Vector2i(-1, -3), TutorialChunksData.chunk_1_3);

            _chunksData.Add(new Vector2i(-2, 0), TutorialChunksData.chunk_20);
            _chunksData.Add(new Vector2i(-2, 1), TutorialChunksData.chunk_21);
            _chunksData.Add(new Vector2i(-2, 2), TutorialChunksData.chunk_22);
            _chunksData.Add(new Vector2i(-2, 3), TutorialChunksData.chunk_23);

            _chunksData.Add(new Vector2i(-2, -1), TutorialChunksData.chunk_2_1);
            _chunksData.Add(new Vector2i(-2, -2), TutorialChunksData.chunk_2_2);
            _chunksData.Add(new Vector2i(-2, -3), TutorialChunksData.chunk_2_3);

            _chunksData.Add(new Vector2i(-3, 0), TutorialChunksData.chunk_30);
            _chunksData.Add(new Vector2i(-3, 1), TutorialChunksData.chunk_31);
            _chunksData.Add(new Vector2i(-3, 2), TutorialChunksData.chunk_32);
            _chunksData.Add(new Vector2i(-3, 3), TutorialChunksData.chunk_33);

            _chunksData.Add(new Vector2i(-3, -1), TutorialChunksData.chunk_3_1);
            _chunksData.Add(new Vector2i(-3, -2), TutorialChunksData.chunk_3_2);
            _chunksData.Add(new Vector2i(-3, -3), TutorialChunksData.chunk_3_3);
        }

        #region Event handlers

        /// <summary>
        /// Dispatches on the action type and replies by raising events, with no network involved.
        /// It runs on whatever thread raises Sent. Several types (subscribe, unsubscribe, use
        /// block, hotbar and others) are accepted without a reply. Any type not listed throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void TutorialProcessActionServiceOnSent(ProtoAction protoAction)
        {
            switch (protoAction.ProtoActionType)
            {
                case pMessage.Type.PLAYER_MOVE_ACTION:
                    // A move is judged only by the chunk column it targets. The block position
                    // inside the chunk plays no part in the decision.
                    var playerMoveAction = protoAction.Msg.player_move_action;
                    var chunkPosition = new Vector2i(playerMoveAction.player_position.chunk_position.x, playerMoveAction.player_position.chunk_position.z);
                    // A move into a spawn chunk is refused and the player is sent back to
                    // _prevPos, the last accepted position. Before the first accepted move,
                    // _prevPos still holds its default null, and that null is what gets passed. An
                    // allowed move becomes the new fallback position.
                    if (_map.GetChunk(chunkPosition).IsSpawnChunk)
                    {
                        _processEventService.ProcessPlayerMoveFailedEvent(ActionError.SPAWN_ZONE_RESTRICTION, _prevPos);
                    }
                    else
                    {
                        _prevPos = playerMoveAction.player_position;
                    }
                    break;
                case pMessage.Type.PUT_BLOCK_ACTION:
                    var putBlockAction = protoAction.Msg.put_block_action;
                    // The packed block value carries a type. Type 0 is handled as a removal, and
                    // any other type as placing a block of that type from the held slot.
                    var blockType = TDLBlockParser.ExtractType(putBlockAction.block_tdl);
                    if (blockType == 0)
                    {
                        // Remove block
                        var awaitingChunkPosition = new Vector2i(putBlockAction.chunk_position.x, putBlockAction.chunk_position.z);
                        // A removal in a chunk that isn't loaded is dropped silently, with no
                        // event raised.
                        if (!_map.IsChunkPresent(awaitingChunkPosition))
                            break;

                        // Combines the chunk column position with the in-chunk position unpacked
                        // from block_index to get the block's world coordinates.
                        var blockPos = Chunk.ToWorldPosition(awaitingChunkPosition, TDLBlockParser.ExtractPosition(putBlockAction.block_index));

                        // Marks the chunklet holding the removed block for a priority rebuild. The
                        // delay argument is 200, so this runs after the events below have been
                        // raised.
                        _delayedStartLauncher.PerformAction(() =>
                        {
                            _map.GetChunkletData(Chunklet.ToChunkletPosition(blockPos)).SetPriorityDirty();
                        }, 200, true);
                        // The block id read here becomes the item type of the dropped entity, so
                        // it has to be read from the map at this block position.
                        var blockData = _map.GetBlockData(blockPos);
                        var blockId = blockData.Id;

                        // Spawns one item of the removed block's id, metadata 0, centred in the
                        // block cell. For example, a block at (3, 50, -2) drops its entity at
                        // (3.5, 50.5, -1.5). The entity takes the current _mapEntityId, and the
                        // counter then moves on by one.
                        _processEventService.ProcessMapEntityAddedEvent(_mapEntityId++, blockPos + new Vector3(0.5f, 0.5f, 0.5f),
                            new pItemEntity { item_stack = new pItemStack { item_type = blockId, metadata = 0, size = 1 } }, pMapEntityType.ITEM_ENTITY);
                    }
                    else
                    {
                        // Placing a block uses up one item from the held slot. A stack of 5
                        // becomes 4. A stack of 1 becomes 0, and the slot is then sent as empty
                        // with type 0 and size 0. An empty slot also gives 0.
                        var size = _inventorySurvival[_currentInventorySlot] != null ? _inventorySurvival[_currentInventorySlot].StackSize - 1 : 0;
                        _processEventService.ProcessInventoryUpdatedEvent(new List<int>
                        {
                            _currentInventorySlot
                        },
                            new List<pItemStack>
                            {
                                new pItemStack
                                {
                                    // The slot keeps the placed block's type taken from the
                                    // action, not the type read from the inventory slot. A size of
                                    // 0 or less clears the slot.
                                    item_type = size > 0 ? blockType : 0,
                                    metadata = 0,
                                    size = size > 0 ? size : 0
                                }
                            }, true);
                    }
                    break;
                // No reply is needed here, because chunks are pushed by LoadChunks on join and
                // respawn rather than on subscription.
                case pMessage.Type.SUBSCRIBE_CHUNKS_ACTION:
                    break;
                case pMessage.Type.JOIN_MAP_ACTION:
                    // The current radius is saved before it is forced to 3, so LEAVE_MAP_ACTION
                    // can restore it.
                    _initialLoadRadius = _optionsService.Options.ChunkletLookRadius;
                    _optionsService.SetChunkletLookRadius(3);
                    // The map controller gets the same radius of 3, so the area it loads matches
                    // the square LoadChunks fills.
                    _mapController.SetLookRadius(3);

                    // Fixed spawn point: chunk (0,0), local x 0 and z 0, height 51. The player
                    // starts with health 20, an empty inventory and hand slot 0.
                    var pMapPosition = new pMapPosition { chunk_position = new pChunkPosition { x = 0, z = 0 }, x = 0, y = 51, z = 0 };
                    _processEventService.ProcessJoinMapSucceeded(new pPlayerInfo { hand_slot = 0, health = 20, inventory = new pInventory(), position = pMapPosition }, 0);

                    // Chunks are queued only after the join-succeeded event has been raised, each
                    // with the short delay of 1.
                    LoadChunks();
                    break;
                case pMessage.Type.UNSUBSCRIBE_CHUNKS_ACTION:
                    break;
                case pMessage.Type.LEAVE_MAP_ACTION:
                    // Only the options radius is restored here.
                    _optionsService.SetChunkletLookRadius(_initialLoadRadius);
                    _processEventService.ProcessMapLeftEvent();

                    // The spinner is closed from a task queued at MainThread priority, after the
                    // map-left event has been raised.
                    _threadController.AddTask(() =>
                    {
                        _spinnerController.Close();
                    }, Enums.Thread.Priority.MainThread, Enums.Thread.TaskType.Default, false);

                    break;
                case pMessage.Type.HAND_ACTION:
                    #region Hand action handling

                    var handAction = protoAction.Msg.hand_action;
                    // Only CHANGE_ITEM changes any state. The start and finish digging gestures
                    // are accepted without a reply.
                    switch (handAction.gesture)
                    {
                        case HandGesture.STARTED_DIGGING:
                            break;
                        case HandGesture.FINISHED_DIGGING:
                            break;
                        case HandGesture.CHANGE_ITEM:
                            // The gesture's item value is stored as the slot index that later
                            // block placements take from.
                            _currentInventorySlot = handAction.item;
                            break;
                    }

                    #endregion
                    break;
                case pMessage.Type.PING_ACTION:
                    // Every ping is answered at once with a ping event.
                    _processEventService.ProcessPingEvent();
                    break;
                case pMessage.Type.USE_BLOCK_ACTION:
                    break;
                case pMessage.Type.CHAT_ACTION:
                    var chatAction = protoAction.Msg.chat_action;

                    // Chat is echoed back with the current account's PlayerId as the sender.
                    _processEventService.ProcessProtoChatEvent(_account.PlayerId, chatAction.message);
                    break;
                case pMessage.Type.PLAYER_ACTIVATED_ACTION:
                    break;
                case pMessage.Type.OPEN_BLOCK_ENTITY_ACTION:
                    #region Block entity performing

                    var openBlockEntityAction = protoAction.Msg.open_block_entity_action;
                    var chunkPos = new Vector2i(openBlockEntityAction.chunk_position.x, openBlockEntityAction.chunk_position.z);

                    // A missing chunk ends the whole handler with return. Since nothing follows
                    // the switch, the result is the same as break, and no block entity is opened.
                    if (!_map.IsChunkPresent(chunkPos))
                        return;

                    var blockPosition = Chunk.ToWorldPosition(chunkPos,
                        TDLBlockParser.ExtractPosition(openBlockEntityAction.block_index));
                    // The block's id alone decides the entity type and how many slots the reply
                    // carries.
                    var blockDataSlot = _map.GetBlockData(blockPosition);

                    var itemStacksList = new List<pItemStack>();
                    // A chest is opened with 27 empty stacks. Its contents are not kept between
                    // openings, so it always reopens empty.
                    if (blockDataSlot.Id == (byte)BlockId.Chest)
                    {
                        for (int i = 0; i < 27; i++)
                        {
                            itemStacksList.Add(new pItemStack());
                        }
                    }
                    // A furnace is opened with 3 empty stacks: slot 0 is the input, slot 1 the
                    // fuel and slot 2 the output, as the smelting code below uses them. A
                    // workbench gets no stacks.
                    if (blockDataSlot.Id == (byte)BlockId.FurnaceOff || blockDataSlot.Id == (byte)BlockId.FurnaceOn)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            itemStacksList.Add(new pItemStack());
                        }
                    }

                    var entityInventory = new pInventory();
                    entityInventory.item_stacks.AddRange(itemStacksList);
                    // Workbench maps to WORKBENCH and Chest maps to CHEST. Any other block id,
                    // including blocks that are not furnaces, maps to FURNACE.
                    var blockEntity = new pBlockEntity
                    {
                        block_index = openBlockEntityAction.block_index,
                        type = blockDataSlot.Id == (byte)BlockId.Workbench
                            ? pBlockEntityType.WORKBENCH
                            : (blockDataSlot.Id == (byte)BlockId.Chest
                                ? pBlockEntityType.CHEST
                                : pBlockEntityType.FURNACE),
                        chunk_position = openBlockEntityAction.chunk_position,
                        inventory = entityInventory
                    };
                    
                    // The client receives the opened event before the local tile entity is built
                    // from the same pBlockEntity.
                    _processEventService.ProcessBlockEntityOpenedEvent(blockEntity);

                    var entity = _tileEntityFactory.CreateTileEntity(blockEntity.type);
                    entity.Initialize(blockEntity);

                    // From here on, MOVE_INVENTORY_ITEM_ACTION reads chest or furnace slots
                    // through this object.
                    _activeTileEntity = entity;

                    #endregion
                    break;
                case pMessage.Type.CLOSE_BLOCK_ENTITY_ACTION:
                    _processEventService.ProcessEntityClosedEvent();
                    // Clearing the reference ends the link between later item moves and this
                    // block.
                    _activeTileEntity = null;
                    break;
                case pMessage.Type.MOVE_INVENTORY_ITEM_ACTION:
                    // to_player_inventory tells the direction. When it is false, source_slot
                    // indexes the player inventory. When it is true, source_slot indexes the open
                    // container.
                    var moveInventoryItem = protoAction.Msg.move_inventory_item_action;

                    if (_activeTileEntity.Type == TileEntityType.Chest)
                    {
                        var chest = (IChestTileEntity)_activeTileEntity;

                        if (!moveInventoryItem.to_player_inventory)
                        {
                            // What stays in the player's source slot after the move. With 10 items
                            // and a count of 4, 6 stay. With 4 and 4, nothing stays, and the slot
                            // is sent with type 0, metadata 0 and size 0.
                            var itemsCountInStack = _inventorySurvival[moveInventoryItem.source_slot].StackSize - moveInventoryItem.count;
                            _processEventService.ProcessInventoryUpdatedEvent(new List<int>
                        {
                            moveInventoryItem.source_slot
                        },
                                new List<pItemStack>
                        {
                            new pItemStack
                            {
                                item_type = itemsCountInStack > 0 ? moveInventoryItem.item_type : 0,
                                metadata = itemsCountInStack > 0 ? _inventorySurvival[moveInventoryItem.source_slot].ItemDamage : 0,
                                size = itemsCountInStack > 0 ? itemsCountInStack : 0
                            }
                        }, true);

                            var targetSlot = 0;
                            // Picks the first chest slot that is empty, or that holds the same
                            // item id with the same damage. If no slot qualifies, targetSlot stays
                            // 0. Example: slot 0 holds dirt and slot 1 is empty, so moving stone
                            // lands in slot 1.
                            for (var i = 0; i < 27; i++)
                            {
                                if (chest[i] != null && (chest[i].Item.Id != moveInventoryItem.item_type || chest[i].ItemDamage != _inventorySurvival[moveInventoryItem.source_slot].ItemDamage))
                                    continue;
                                targetSlot = i;
                                break;
                            }

                            // The chest slot's new size is its current size plus the moved count,
                            // for example 3 + 4 = 7. The last argument is false for container
                            // slots and true for player slots throughout this handler.
                            _processEventService.ProcessInventoryUpdatedEvent(new List<int>
                        {
                            targetSlot
                        },
                                new List<pItemStack>
                        {
                            new pItemStack
                            {
                                item_type = moveInventoryItem.item_type,
                                metadata = _inventorySurvival[moveInventoryItem.source_slot] != null ? _inventorySurvival[moveInventoryItem.source_slot].ItemDamage : 0,
                                size = ((chest[targetSlot] != null) ? chest[targetSlot].StackSize : 0) + moveInventoryItem.count
                            }
                        }, false);
                        }
                        else
                        {
                            // Chest to player: the chest stack at source_slot is the item being
                            // moved. The player slot is the first one FirstAvailableStackIndex
                            // finds for that stack.
                            var itemStack = chest[moveInventoryItem.source_slot];

                            var availableIndex = _playerController.InventoryController.FirstAvailableStackIndex(itemStack);
                            // An empty player slot counts as 0. A slot holding 5 that receives 3
                            // is sent as 8.
                            var stackSize = _inventorySurvival[availableIndex] != null
                                ? _inventorySurvival[availableIndex].StackSize
                                : (byte)0;

                            _processEventService.ProcessInventoryUpdatedEvent(new List<int>
                        {
                            availableIndex
                        },
                                new List<pItemStack>
                        {
                            new pItemStack
                            {
                                item_type = moveInventoryItem.item_type,
                                metadata = itemStack.ItemDamage,
                                size = stackSize + moveInventoryItem.count
                            }
                        }, true);

                            // The chest slot is then reduced by the moved count and cleared when
                            // nothing is left. An empty source slot counts as 0 and is cleared as
                            // well.
                            var itemsCountInStack = chest[moveInventoryItem.source_slot] != null ? chest[moveInventoryItem.source_slot].StackSize - moveInventoryItem.count : 0;
                            _processEventService.ProcessInventoryUpdatedEvent(new List<int>
                        {
                            moveInventoryItem.source_slot
                        },
                                new List<pItemStack>
                        {
                            new pItemStack
                            {
                                item_type = itemsCountInStack > 0 ? moveInventoryItem.item_type : 0,
                                metadata = itemsCountInStack > 0 ? itemStack.ItemDamage : 0,
                                size = itemsCountInStack > 0 ? itemsCountInStack : 0
                            }
                        }, false);
                        }
                    }

                    // Furnace
                    if (_activeTileEntity.Type == TileEntityType.Furnace)
                    {
                        // For a furnace the client names the target slot directly, so no search is
                        // made as there is for the chest.
                        var furnaceTileEntity = (IFurnaceTileEntity)_activeTileEntity;

                        if (!moveInventoryItem.to_player_inventory)
                        {
                            // Unlike the chest branch, an empty source slot is checked first here
                            // and gives a remainder of 0, so the slot is cleared.
                            var itemsCountInStack = _inventorySurvival[moveInventoryItem.source_slot] != null ? _inventorySurvival[moveInventoryItem.source_slot].StackSize - moveInventoryItem.count : 0;
                            _processEventService.ProcessInventoryUpdatedEvent(new List<int>
                            {
                                moveInventoryItem.source_slot
                            },
                                new List<pItemStack>
                                {
                                    new pItemStack
                                    {
                                        item_type = itemsCountInStack > 0 ? moveInventoryItem.item_type : 0,
                                        metadata = itemsCountInStack > 0 ? _inventorySurvival[moveInventoryItem.source_slot].ItemDamage : 0,
                                        size = itemsCountInStack > 0 ? itemsCountInStack : 0
                                    }
                                }, true);

                            _processEventService.ProcessInventoryUpdatedEvent(new List<int>
                            {
                                moveInventoryItem.target_slot
                            },
                                new List<pItemStack>
                                {
                                    new pItemStack
                                    {
                                        item_type = moveInventoryItem.item_type,
                                        metadata = _inventorySurvival[moveInventoryItem.source_slot] != null ? _inventorySurvival[moveInventoryItem.source_slot].ItemDamage : 0,
                                        size = ((furnaceTileEntity[moveInventoryItem.target_slot] != null) ? furnaceTileEntity[moveInventoryItem.target_slot].StackSize : 0) + moveInventoryItem.count
                                    }
                                }, false);
                        }
                        else
                        {
                            // Furnace to player works like the chest case: add the count to the
                            // first available player slot, then reduce the furnace slot.
                            var itemStack = furnaceTileEntity[moveInventoryItem.source_slot];

                            var availableIndex = _playerController.InventoryController.FirstAvailableStackIndex(itemStack);
                            var stackSize = _inventorySurvival[availableIndex] != null
                                ? _inventorySurvival[availableIndex].StackSize
                                : (byte)0;

                            _processEventService.ProcessInventoryUpdatedEvent(new List<int>
                            {
                                availableIndex
                            },
                                new List<pItemStack>
                                {
                                    new pItemStack
                                    {
                                        item_type = moveInventoryItem.item_type,
                                        metadata = itemStack.ItemDamage,
                                        size = stackSize + moveInventoryItem.count
                                    }
                                }, true);

                            var itemsCountInStack = furnaceTileEntity[moveInventoryItem.source_slot] != null ? furnaceTileEntity[moveInventoryItem.source_slot].StackSize - moveInventoryItem.count : 0;
                            _processEventService.ProcessInventoryUpdatedEvent(new List<int>
                            {
                                moveInventoryItem.source_slot
                            },
                                new List<pItemStack>
                                {
                                    new pItemStack
                                    {
                                        item_type = itemsCountInStack > 0 ? moveInventoryItem.item_type : 0,
                                        metadata = itemsCountInStack > 0 ? itemStack.ItemDamage : 0,
                                        size = itemsCountInStack > 0 ? itemsCountInStack : 0
                                    }
                                }, false);
                        }

                        // Smelting starts only when the input slot 0 and the fuel slot 1 both hold
                        // items. This is checked after the move's events have been raised. Slot 2
                        // is the output.
                        if (furnaceTileEntity[0] != null && furnaceTileEntity[1] != null)
                        {
                            // Snapshot of all three furnace slots for the update event. A null
                            // slot is sent as an empty stack.
                            var itemStackList = new List<pItemStack>();
                            for (var i = 0; i < 3; i++)
                            {
                                itemStackList.Add(furnaceTileEntity[i] != null
                                    ? new pItemStack
                                    {
                                        item_type = furnaceTileEntity[i].Item.Id,
                                        metadata = furnaceTileEntity[i].ItemDamage,
                                        size = furnaceTileEntity[i].StackSize
                                    }
                                    : new pItemStack());
                            }

                            var inv = new pInventory();
                            inv.item_stacks.AddRange(itemStackList);
                            // Both burn processes are marked active from the current tick to 200
                            // ticks later, which the client can show as progress.
                            _processEventService.ProcessBlockEntityUpdatedEvent(new pBlockEntity
                            {
                                block_index = TDLBlockParser.PackPos(_activeTileEntity.BlockPosition),
                                chunk_position = new pChunkPosition { x = _activeTileEntity.ChunkPosition.X, z = _activeTileEntity.ChunkPosition.Z },
                                type = pBlockEntityType.FURNACE,
                                furnace = new pFurnace
                                {
                                    fuel_burning_process = new pProcess
                                    {
                                        is_active = true,
                                        start_time = _timeController.Ticks,
                                        end_time = _timeController.Ticks + 200
                                    },
                                    item_burning_process = new pProcess
                                    {
                                        is_active = true,
                                        start_time = _timeController.Ticks,
                                        end_time = _timeController.Ticks + 200
                                    }
                                },
                                inventory = inv
                            });


                            // One fuel item is used up at the start of a smelt. 3 coal become 2,
                            // and 1 becomes 0, which clears the slot.
                            int fuelStackSize = furnaceTileEntity[1] != null ? furnaceTileEntity[1].StackSize - 1 : 0;
                            _processEventService.ProcessInventoryUpdatedEvent(new List<int> { 1 },
                               new List<pItemStack>
                        {
                            new pItemStack
                            {
                                item_type = (fuelStackSize > 0 ? furnaceTileEntity[1].Item.Id : 0),
                                metadata = (fuelStackSize > 0 ? furnaceTileEntity[1].ItemDamage : 0),
                                size = fuelStackSize > 0 ? fuelStackSize : 0
                            }
                        }, false);
                            ////// take item from [0]
                            _delayedStartLauncher.PerformAction(() =>
                            {
                                var outputItemStack = _furnaceRecipesService.GetSmeltingResult(furnaceTileEntity[0]);

                                // The output slot grows by one per smelt. An empty slot gives 1
                                // and a slot holding 4 gives 5, whatever stack size the recipe
                                // result carries.
                                int outputStackSize = furnaceTileEntity[2] != null ? furnaceTileEntity[2].StackSize + 1 : 1;
                                _processEventService.ProcessInventoryUpdatedEvent(new List<int> { 2 },
                               new List<pItemStack>
                        {
                            new pItemStack
                            {
                                item_type = outputItemStack.Item.Id,
                                metadata = outputItemStack.ItemDamage,
                                size = outputStackSize
                            }
                        }, false);



                                // Slot 0 loses one item. Its type is taken from the input stack,
                                // and the slot is cleared when none are left.
                                int itemInStackSize = furnaceTileEntity[0].StackSize - 1;
                                _processEventService.ProcessInventoryUpdatedEvent(new List<int> { 0 },
                               new List<pItemStack>
                        {
                            new pItemStack
                            {
                                item_type = (itemInStackSize > 0 ? furnaceTileEntity[0].Item.Id : 0),
                                metadata = (itemInStackSize > 0 ? furnaceTileEntity[0].ItemDamage : 0),
                                size = itemInStackSize > 0 ? itemInStackSize : 0
                            }
                        }, false);

                                // Final snapshot with both processes inactive, so the furnace
                                // shows as idle once this one smelt is done.
                                var furnaceStacks = new List<pItemStack>();
                                for (var i = 0; i < 3; i++)
                                {
                                    furnaceStacks.Add(furnaceTileEntity[i] != null
                                        ? new pItemStack
                                        {
                                            item_type = furnaceTileEntity[i].Item.Id,
                                            metadata = furnaceTileEntity[i].ItemDamage,
                                            size = furnaceTileEntity[i].StackSize
                                        }
                                        : new pItemStack());
                                }

                                var furnaceInventory = new pInventory();
                                furnaceInventory.item_stacks.AddRange(furnaceStacks);
                                _processEventService.ProcessBlockEntityUpdatedEvent(new pBlockEntity
                                {
                                    block_index = TDLBlockParser.PackPos(furnaceTileEntity.BlockPosition),
                                    chunk_position = new pChunkPosition { x = furnaceTileEntity.ChunkPosition.X, z = furnaceTileEntity.ChunkPosition.Z },
                                    type = pBlockEntityType.FURNACE,
                                    furnace = new pFurnace
                                    {
                                        fuel_burning_process = new pProcess
                                        {
                                            is_active = false
                                        },
                                        item_burning_process = new pProcess
                                        {
                                            is_active = false
                                        }
                                    },
                                    inventory = furnaceInventory
                                });
                            }, 10000, true);
                        }
                    }
                    break;
                case pMessage.Type.PICK_ITEM_ACTION:
                    var pickItemAction = protoAction.Msg.pick_item_action;
                    // Only an entity id known to the pool adds items to the inventory. The
                    // picked-up event below is raised in either case.
                    if (_entityPoolService.DroppableItemsPool.ContainsKey(pickItemAction.entity_id))
                    {
                        var itemStack = _entityPoolService.DroppableItemsPool[pickItemAction.entity_id].DroppableItem.ItemStack;
                        // A fresh stack with the same id, size and damage (cast to byte) is passed
                        // to FirstAvailableStackIndex to find the receiving slot.
                        var itemStackNew = _itemStackFactory.CreateItemStack(itemStack.Item.Id, itemStack.StackSize,
                            (byte)itemStack.ItemDamage);
                        var index = _playerController.InventoryController.FirstAvailableStackIndex(itemStackNew);

                        _processEventService.ProcessInventoryUpdatedEvent(new List<int>
                        {
                            index
                        },
                            new List<pItemStack>
                        {
                            new pItemStack
                            {
                                item_type = itemStack.Item.Id,
                                metadata = itemStack.ItemDamage,
                                size = ((_inventorySurvival[index] != null) ? _inventorySurvival[index].StackSize : 0) + itemStack.StackSize
                            }
                        }, true);
                    }
                    _processEventService.ProcessItemPickedUpEvent(pickItemAction.entity_id, _account.PlayerId);

                    break;
                case pMessage.Type.DROP_ITEM_ACTION:
                    var dropItemAction = protoAction.Msg.drop_item_action;
                    // The thrown entity appears half a unit above the player. Its type and metadata
                    // come from the slot, and the whole slot is cleared below, whatever the count.
                    _processEventService.ProcessMapEntityThrownEvent(_mapEntityId++, _playerController.Position + new Vector3(0, 0.5f, 0),
                        new pItemEntity
                        {
                            item_stack = new pItemStack
                            {
                                item_type = _inventorySurvival[dropItemAction.slot].Item.Id,
                                metadata = _inventorySurvival[dropItemAction.slot].ItemDamage,
                                size = dropItemAction.count
                            }
                        }, pMapEntityType.ITEM_ENTITY, _account.PlayerId);

                    // Sent with true because the cleared slot is in the player's inventory.
                    _processEventService.ProcessInventoryUpdatedEvent(new List<int>
                    {
                        dropItemAction.slot
                    },
                        new List<pItemStack>
                        {
                            new pItemStack
                            {
                                item_type = 0,
                                metadata =  0,
                                size = 0
                            }
                        }, true);
                    break;
                case pMessage.Type.CRAFT_ITEM_ACTION:
                    var craftItemAction = protoAction.Msg.craft_item_action;
                    // The recipe is looked up by id before the goal check, because its result item
                    // is compared against the goal.
                    var clickedRecipe = _craftRecipesService.GetRecipeById(craftItemAction.recipe_id);

                    // Unless the tutorial's current goal is a Craft goal for this recipe's result
                    // item, success is reported without touching the inventory. Only a craft that
                    // matches the goal removes components and adds the result.
                    if (_tutorialService.CurrentGoal.Type != TutorialGoalType.Craft ||
                        (_tutorialService.CurrentGoal.Type == TutorialGoalType.Craft &&
                         (((CraftTutorialGoal)_tutorialService.CurrentGoal).ItemId != clickedRecipe.CraftingResult.Item.Id)))
                    {
                        _processEventService.ProcessCraftingSucceededEvent();
                        break;
                    }


                    // Each recipe component is removed from the local inventory through the
                    // tutorial controller. The cast throws InvalidCastException if the controller
                    // is of another type.
                    for (var i = 0; i < clickedRecipe.Components.Length; i++)
                        ((TutorialInventoryController)_playerController.InventoryController).RemoveItemStackFromInventory(clickedRecipe.Components[i].Clone());

                    var indexListInventory = new List<int>();
                    var inventoryStacks = new List<pItemStack>();

                    // After the removals the whole main inventory is sent again. Index n in the
                    // list is slot n, and null slots go out as empty stacks.
                    foreach (var itemStack in _playerController.InventoryController.Inventory.MainInventory)
                    {
                        indexListInventory.Add(indexListInventory.Count);

                        inventoryStacks.Add(new pItemStack
                        {
                            item_type = itemStack != null ? itemStack.Item.Id : 0,
                            metadata = itemStack != null ? (int)itemStack.ItemDamage : 0,
                            size = itemStack != null ? (int)itemStack.StackSize : 0
                        });
                    }

                    _processEventService.ProcessInventoryUpdatedEvent(indexListInventory, inventoryStacks, true);

                    // The result slot is found after the components were removed, so a slot freed
                    // by the craft can take the result.
                    var resultIndex = _playerController.InventoryController.FirstAvailableStackIndex(clickedRecipe.CraftingResult);
                    _processEventService.ProcessInventoryUpdatedEvent(new List<int>
                    {
                        resultIndex
                    },
                        new List<pItemStack>
                        {
                            new pItemStack
                            {
                                item_type = clickedRecipe.CraftingResult.Item.Id,
                                metadata = clickedRecipe.CraftingResult.ItemDamage,
                                size = ((_inventorySurvival[resultIndex] != null) ? _inventorySurvival[resultIndex].StackSize : 0) + clickedRecipe.CraftingResult.StackSize
                            }
                        }, true);

                    _processEventService.ProcessCraftingSucceededEvent();
                    break;
                case pMessage.Type.RESPAWN_ACTION:
                    // Resets the player, forces radius 3 in the options, and reports full health
                    // at the same fixed spawn point used on join. It then raises Respawn and
                    // reloads chunks with the longer delay of 10.
                    _playerController.Respawn();
                    _optionsService.SetChunkletLookRadius(3);
                    _processEventService.ProcessUpdatePlayerInfoEvent(new pPlayerInfo
                    {
                        hand_slot = 0,
                        health = 20,
                        in_battle = false,
                        inventory = new pInventory(),
                        position = new pMapPosition
                        {
                            chunk_position = new pChunkPosition { x = 0, z = 0 },
                            x = 0,
                            y = 51,
                            z = 0,
                            pitch = 0,
                            yaw = 0
                        }
                    });

                    OnRespawn();
                    LoadChunks(true);
                    break;
                case pMessage.Type.FALL_DOWN_ACTION:
                    // Raises a damaged event for the player with a second argument of 0. It then
                    // reports the player controller's current health, so any health change must
                    // already be applied locally.
                    _processEventService.ProcessEntityDamagedEvent(_playerController.Id, 0);
                    _processEventService.ProcessUpdatePlayerInfoEvent(new pPlayerInfo { health = _playerController.Health });
                    break;
                case pMessage.Type.UPDATE_HOTBAR_ACTION:
                    break;
                case pMessage.Type.ADD_TO_INVENTORY_ACTION:
                    break;
                case pMessage.Type.SUICIDE_ACTION:
                    _processEventService.ProcessEntityDamagedEvent(_playerController.Id, 0);
                    // Suicide sends the same damaged event and then reports health 0.
                    _processEventService.ProcessUpdatePlayerInfoEvent(new pPlayerInfo { health = 0 });
                    break;
                default:
                    // Any action type not handled above ends up here and throws.
                    throw new ArgumentOutOfRangeException();
            }
        }

        #endregion

        #region Private members

        /// <summary>
        /// Queues chunk delivery for the square of side 2r + 1 around the origin, with r the look
        /// radius. For r = 3 that is 49 chunks: the 40 listed in _chunksData go out as spawn chunks
        /// and the 9 centre chunks go out flat. A second queued task sets full sky light on loaded
        /// chunks.
        /// </summary>
        private void LoadChunks(bool withDelay = false)
        {
            _threadController.AddTask(() =>
            {
                // The radius is read when the task runs, so it picks up the 3 set by join or
                // respawn. A radius above 3 adds only flat non-spawn chunks around the listed
                // ones.
                var radius = _optionsService.Options.ChunkletLookRadius;
                for (var x = -radius; x <= radius; ++x)
                {
                    for (var z = -radius; z <= radius; ++z)
                    {
                        var ch = new Vector2i(x, z);
                        // Every chunk in the square is first marked not ready. This pass finishes
                        // before any data event is scheduled.
                        _map.GetChunk(ch).IsReady = false;
                    }
                }
                for (var x = -radius; x <= radius; ++x)
                {
                    for (var z = -radius; z <= radius; ++z)
                    {
                        // The for-loop variables x and z are shared across iterations in C#, so
                        // the lambdas below capture these per-iteration copies. Without them,
                        // every delayed send would see the values from the end of the loop.
                        var x1 = x;
                        var z1 = z;
                        var chunk = TutorialChunksData.FlatChunk;
                        var spawn = false;
                        var chunkPosition = new Vector2i(x, z);

                        // A listed position replaces the flat data and sets the spawn flag.
                        if (_chunksData.ContainsKey(chunkPosition))
                        {
                            spawn = true;
                            chunk = _chunksData[chunkPosition];
                        }

                        // Each chunk's event is raised from a High-priority task scheduled through
                        // the delayed launcher. The delay argument is 10 on respawn and 1
                        // otherwise.
                        _delayedStartLauncher.PerformAction(() =>
                        {
                            _threadController.AddTask(() =>
                            {
                                var chunkData = new pChunkDataEvent
                                {
                                    changes_ttl = 0,
                                    chunk_position = new pChunkPosition
                                    {
                                        x = x1,
                                        z = z1
                                    },

                                    is_spawn = spawn,
                                    packed_tdls = chunk
                                };
                                _processEventService.ProcessChunkDataEvent(chunkPosition, chunkData);
                            }, Enums.Thread.Priority.High, Enums.Thread.TaskType.Default, false);
                        }, withDelay ? 10 : 1);
                    }
                }
            }, Enums.Thread.Priority.Normal, Enums.Thread.TaskType.Default, false);

            // lite здесь, потому что в мире и так много других тяжелых чанков, занимающих длительное время
            _threadController.AddTask(() =>
            {
                // Walks the map's chunk range from MinChunk inclusive to MaxChunk exclusive, so
                // the column at MaxChunk itself is not visited.
                var minChunk = _map.MinChunk;
                var maxChunk = _map.MaxChunk;
                for (var cx = minChunk.X; cx < maxChunk.X; cx++)
                {
                    for (var cz = minChunk.Z; cz < maxChunk.Z; cz++)
                    {
                        var chunk = _map.GetChunk(new Vector2i(cx, cz));
                        // Stubs and spawn chunks are left with their own lighting. Only streamed
                        // non-spawn chunks are lit.
                        if (chunk.IsStub || chunk.IsSpawnChunk)
                        {
                            continue;
                        }
                        // Every block in the 16 by 16 by SIZE_Y column gets sky light 15 and is
                        // written back through SetBlockLite.
                        for (var x = 0; x < 16; ++x)
                        {
                            for (var z = 0; z < 16; ++z)
                            {
                                for (var y = 0; y < Chunk.SIZE_Y; ++y)
                                {
                                    var blockData = chunk.GetBlockData(x, y, z);
                                    blockData.SkyLight = 15;
                                    chunk.SetBlockLite(blockData, x, y, z);
                                }
                            }
                        }
                    }
                }
            }, Enums.Thread.Priority.High, Enums.Thread.TaskType.Default, false);
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Detaches from the action service so this instance stops answering actions, and drops the
        /// references it no longer needs. It returns null because it has no further objects to
        /// release. A second call would throw, because _tutorialProcessActionService is already
        /// null.
        /// </summary>
        public IList<IReleasable> Release()
        {
            _tutorialProcessActionService.Sent -= TutorialProcessActionServiceOnSent;
            _tutorialService = null;
            _tutorialProcessActionService = null;
            _entityPoolService = null;
            _mapController = null;

            return null;
        }
        #endregion

        #region Checkpoints

        /// <summary>
        /// Last position accepted by PLAYER_MOVE_ACTION. A refused move sends the player back here.
        /// </summary>
        private pMapPosition _prevPos;

        #endregion
        public int TaskToRestart { get; set; }

        #region Services

        private readonly IProcessEventService _processEventService;
        private readonly IOptionsService _optionsService;
        private readonly IMap _map;
        private readonly IInventorySurvival _inventorySurvival;
        private readonly IPlayerController _playerController;
        private readonly IItemStackFactory _itemStackFactory;
        private readonly ICraftRecipesService _craftRecipesService;
        private readonly ITileEntityFactory _tileEntityFactory;
        private readonly IThreadController _threadController;
        private readonly ITimeController _timeController;
        private readonly IDelayedStartLauncher _delayedStartLauncher;
        private readonly IFurnaceRecipesService _furnaceRecipesService;
        private readonly ISpinnerController _spinnerController;
        /// <summary>
        /// Not readonly, because Release sets it to null.
        /// </summary>
        private IMapController _mapController;
        private readonly IAccount _account;

        /// <summary>
        /// These three are not readonly either, because Release sets them to null.
        /// </summary>
        private ITutorialService _tutorialService;
        private ISurvivalEntityPoolService _entityPoolService;
        private ITutorialProcessActionService _tutorialProcessActionService;

        #endregion

        /// <summary>
        /// Raises Respawn only when at least one handler is attached. With none, it does nothing.
        /// </summary>
        private void OnRespawn()
        {
            if (Respawn != null)
            {
                Respawn();
            }
        }
    }
}
