/*
 * Builds outgoing protocol actions. ActionFactory maps each client request, such as login,
 * movement, blocks, inventory, chat, purchases and teleports, to a ProtoAction subclass. Each
 * subclass constructor in this file fills exactly one sub-message on the Msg object inherited from
 * ProtoAction. Each subclass then reports that message's type tag through ProtoActionType and
 * returns that same sub-message through ProtoMessage. The constructor field, ProtoActionType and
 * ProtoMessage must therefore all name the same message. RequiredGameState lists, as OR-combined
 * GameState flags, the states each action is tied to. Chunk positions go out as X and Z only, and
 * block positions are packed into one index by TDLBlockParser.PackPos.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map.Item;
using Planet.Model.Network.protobuf.Action;
using Planet.Model.Network.Protobuf.Elements;
using Planet.Model.Options;
using Planet.Tools;
using Planet.Tools.Map;
using protocol;
using Unibill.Impl;
using UnityEngine;

namespace Planet.Model.Network.Protobuf.Action
{
    /// <summary>
    /// Each Create method builds a new action object on every call and nothing is cached; only
    /// CreateChatAction can return null instead of an action.
    /// </summary>
    internal class ActionFactory : IActionFactory
    {
        /// <summary>
        /// Source of login credentials, read only by CreateLoginAction at the moment each login
        /// action is built.
        /// </summary>
        private readonly IOptions _options;

        public ActionFactory(IOptions options)
        {
            _options = options;
        }

        /// <summary>
        /// The version defaults to 1 and is passed through unchanged.
        /// </summary>
        public ProtoAction CreateSetupProtocolAction(int protocolVersion = 1)
        {
            return new SetupProtocolAction(protocolVersion);
        }

        /// <summary>
        /// Guest logins send auth id, auth key and unique identifier. Facebook logins send auth id,
        /// FacebookId and unique identifier, with the auth key last, through a different
        /// LoginAction overload. None and any unlisted value throw, so a session type must be
        /// chosen before logging in.
        /// </summary>
        public ProtoAction CreateLoginAction(SessionType sessionType)
        {
            switch (sessionType)
            {
                case SessionType.Guest:
                    return new LoginAction(_options.UserAuthId,
                        _options.UserAuthKey,
                        _options.UniqueIdentifier);
                case SessionType.Facebook:
                    // Only the Facebook path writes the ids to the network log.
                    Logger.Log(Logger.LogComponents.Network, "Login action UserAuthId: " + _options.UserAuthId + " FacebookId: " + _options.FacebookId);
                    return new LoginAction(_options.UserAuthId,
                        _options.FacebookId,
                        _options.UniqueIdentifier,
                        _options.UserAuthKey);
                case SessionType.None:
                    throw new System.Exception("Can`t login if session type is None");
                default:
                    throw new System.Exception("Can`t login if session type is None");
            }
        }

        public ProtoAction CreateLogoutAction()
        {
            return new LogoutAction();
        }

        /// <summary>
        /// isUserActive defaults to false, so a bare call builds a ping for an inactive user.
        /// </summary>
        public ProtoAction CreatePingAction(bool isUserActive = false)
        {
            return new PingAction(isUserActive);
        }

        public ProtoAction CreateUpdateHotbarAction(IEnumerable<int> hotBar)
        {
            return new UpdateHotbarAction(hotBar);
        }

        /// <summary>
        /// CleanupRentedChunksAction copies each position into a new protocol chunk position, so
        /// later edits to the caller's list do not change the built action.
        /// </summary>
        public ProtoAction CleanupRentedChunksAction(List<Vector2i> chunkPositons)
        {
            return new CleanupRentedChunksAction(chunkPositons);
        }

        /// <summary>
        /// Null, empty or whitespace-only text yields null, so callers must check the result before
        /// sending it. For example, "   " trims to empty and returns null, while " hi " is sent
        /// untrimmed.
        /// </summary>
        public ProtoAction CreateChatAction(string message)
        {
            if (message == null || message.Trim() == string.Empty)
            {
                return null;
            }

            return new ProtoChatAction(message);
        }

        public ProtoAction CreateChangeNicknameAction(string name)
        {
            return new ChangeNicknameAction(name);
        }

        public ProtoAction CreateChangeSkinAction(int skinId)
        {
            return new ChangeSkinAction(skinId);
        }

        /// <summary>
        /// Both numbers are passed straight to ExchangeAction, where the first becomes exchange_id.
        /// </summary>
        public ProtoAction CreateExchangeAction(int exchangeId, int amount)
        {
            return new ExchangeAction(exchangeId, amount);
        }

        public ProtoAction CreateHandAction(ActionType actionType, int weaponId)
        {
            return new HandAction(actionType, weaponId);
        }

        /// <summary>
        /// Two overloads: this one only says whether to restore the last position, and the next one
        /// names a target chunk instead.
        /// </summary>
        public ProtoAction CreateJoinMapAction(bool restoreLastPosition)
        {
            return new JoinMapAction(restoreLastPosition);
        }

        public ProtoAction CreateJoinMapAction(Vector2i chunkPos)
        {
            return new JoinMapAction(chunkPos);
        }

        public ProtoAction CreateLeaveMapAction()
        {
            return new LeaveMapAction();
        }

        /// <summary>
        /// Yaw and pitch arrive already as bytes and movedAtTime is passed through unchanged; no
        /// conversion happens in the factory.
        /// </summary>
        public ProtoAction CreatePlayerMoveAction(Vector2i chunkPos, Vector3 blockPos, byte yaw, byte pitch, long movedAtTime, bool isLanding)
        {
            return new PlayerMoveAction(chunkPos, blockPos, yaw, pitch, movedAtTime, isLanding);
        }

        public ProtoAction CreatePutBlockAction(Vector3i blockPosition, Vector2i chunkPositon, Byte blockType, Byte blockData)
        {
            return new PutBlockAction(blockPosition, chunkPositon, blockType, blockData);
        }

        public ProtoAction CreateGuestRegisterAction(string deviceId, string name)
        {
            return new RegisterAction(deviceId, name);
        }

        public ProtoAction CreateFacebookRegisterAction(string fbId, string fbName, string accessToken, string deviceId)
        {
            return new RegisterAction(fbId, fbName, accessToken, deviceId);
        }

        /// <summary>
        /// The user id and session secret are passed through as longs without checks.
        /// </summary>
        public ProtoAction CreateRestoreSessionAction(long userId, long sessionSecret)
        {
            return new RestoreSessionAction(userId, sessionSecret);
        }

        public ProtoAction CreateSubscribeChunksAction(List<Vector2i> chunks)
        {
            return new SubscribeChunksAction(chunks);
        }

        /// <summary>
        /// The four teleport overloads differ only in their target: none, a chunk position, a
        /// player id or a pDirection.
        /// </summary>
        public ProtoAction CreateTeleportAction()
        {
            return new TeleportAction();
        }

        public ProtoAction CreateTeleportAction(Vector2i chunkPositon)
        {
            return new TeleportAction(chunkPositon);
        }

        public ProtoAction CreateTeleportAction(long playerId)
        {
            return new TeleportAction(playerId);
        }

        public ProtoAction CreateTeleportAction(pDirection direction)
        {
            return new TeleportAction(direction);
        }

        public ProtoAction CreateUnSubscribeChunksAction(List<Vector2i> chunkPositions)
        {
            return new UnSubscribeChunksAction(chunkPositions);
        }

        public ProtoAction CreateUseBlockAction(Vector3i blockPosition, Vector2i chunkPositon)
        {
            return new UseBlockAction(blockPosition, chunkPositon);
        }

        public ProtoAction CreateDisconnectAction()
        {
            return new DisconnectAction();
        }

        /// <summary>
        /// The action type follows Unibiller.BillingPlatform. GooglePlay and Samsung share
        /// GooglePlayPurchaseAction, AmazonAppstore and iOS_AppStore each get their own, and any
        /// other platform throws ArgumentOutOfRangeException. The receipt string is forwarded
        /// untouched.
        /// </summary>
        public ProtoAction CreatePurchaseAction(string receipt)
        {
            switch (Unibiller.BillingPlatform)
            {
                case BillingPlatform.GooglePlay:
                case BillingPlatform.Samsung:
                    return new GooglePlayPurchaseAction(receipt);
                case BillingPlatform.AmazonAppstore:
                    return new AmazonPurchaseAction(receipt);
                case BillingPlatform.iOS_AppStore:
                    return new AppStorePurchaseAction(receipt);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public ProtoAction CreateOpenBlockEntityAction(Vector3i blockPosition, Vector2i chunkPositon)
        {
            return new OpenBlockEntityAction(blockPosition, chunkPositon);
        }

        public ProtoAction CreateCloseBlockEntityAction(Vector3i blockPosition, Vector2i chunkPositon)
        {
            return new CloseBlockEntityAction(blockPosition, chunkPositon);
        }

        public ProtoAction CreateChangeArmorAction(int slot)
        {
            return new ChangeArmorAction(slot);
        }

        public ProtoAction CreatePickItemAction(long entityId, Vector2i chunkPositon)
        {
            return new PickItemAction(entityId, chunkPositon);
        }

        public ProtoAction CreateDropItemAction(int slot, int count, int itemId)
        {
            return new DropItemAction(slot, count);
        }

        public ProtoAction CreateCraftItemAction(int recipeId)
        {
            return new CraftItemAction(recipeId);
        }


        /// <summary>
        /// The player id is sent as the entity id of a HitEntityAction.
        /// </summary>
        public ProtoAction CreateHitPlayerAction(long playerId)
        {
            return new HitEntityAction(playerId);
        }

        public ProtoAction CreateRespawnAction()
        {
            return new RespawnAction();
        }

        /// <summary>
        /// The chunk position, block position and byte yaw and pitch together form the landing
        /// position inside FallDownAction.
        /// </summary>
        public ProtoAction CreateFallDownAction(float fallHeight, Vector2i chunkPos, Vector3 blockPos, byte yaw, byte pitch)
        {
            return new FallDownAction(fallHeight, chunkPos, blockPos, yaw, pitch);
        }

        public ProtoAction CreatePlayerActivatedAction()
        {
            return new PlayerActivatedAction();
        }

        public ProtoAction CreateGetPortalStatusAction(pDirection direction)
        {
            return new GetPortalStatusAction(direction);
        }

        /// <summary>
        /// targetSlot defaults to -1 and, like every other argument, is passed straight to
        /// MoveInventoryItemAction.
        /// </summary>
        public ProtoAction CreateMoveInventoryItemAction(Vector2i chunkPosition, Vector3i blockPosition, int sourceSlot, int itemId, int count, bool toPlayerInventory,
            int targetSlot = -1)
        {
            return new MoveInventoryItemAction(chunkPosition, blockPosition, sourceSlot, itemId, count, toPlayerInventory, targetSlot);
        }

        public ProtoAction CreateAddToInventoryAction(ItemStack itemStack)
        {
            return new AddToInventoryAction(itemStack);
        }

        public ProtoAction CreateApplyItemToBlockAction(Vector2i chunkPosition, Vector3i blockPosition)
        {
            return new ApplyItemToBlockAction(chunkPosition, blockPosition);
        }

        public ProtoAction CreateSuicideAction()
        {
            return new SuicideAction();
        }

        public ProtoAction CreateRentChunksAction(int days, List<Vector2i> chunks)
        {
            return new RentChunksAction(days, chunks);
        }

        public ProtoAction CreateChangeRentedChunkTitleAction(Vector2i position, string title)
        {
            return new ChangeRentedChunkTitleAction(position, title);
        }
    }

    /// <summary>
    /// Copies the stack's item id, damage and size into a pItemStack at construction, so later
    /// changes to the ItemStack are not sent. Both itemStack and its Item are dereferenced here and
    /// must not be null.
    /// </summary>
    public class AddToInventoryAction : ProtoAction
    {
        public AddToInventoryAction(ItemStack itemStack)
        {
            var addToInventoryAction = new pAddToInventoryAction
            {
                item_stack = new pItemStack
                {
                    item_type = itemStack.Item.Id,
                    metadata = itemStack.ItemDamage,
                    size = itemStack.StackSize
                }
            };
            // ProtoMessage returns this same field, so the two must be changed together.
            Msg.add_to_inventory_action = addToInventoryAction;
        }

        /// <summary>
        /// Tag that tells which sub-message of Msg this action carries.
        /// </summary>
        public override pMessage.Type ProtoActionType
        {
            get
            {
                return pMessage.Type.ADD_TO_INVENTORY_ACTION;
            }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get
            {
                return Msg.add_to_inventory_action;
            }
        }

        /// <summary>
        /// Tied to the OnMap state only.
        /// </summary>
        public override GameState RequiredGameState
        {
            get
            {
                return GameState.OnMap;
            }
        }
    }

    /// <summary>
    /// The receipt is copied verbatim. Like the other purchase actions, this one is tied to
    /// MainMenu or OnMap.
    /// </summary>
    class AmazonPurchaseAction : ProtoAction
    {
        public AmazonPurchaseAction(string receipt)
        {
            Msg.amazon_purchase_action = new pAmazonPurchaseAction
            {
                receipt = receipt
            };
        }

        public override pMessage.Type ProtoActionType
        {
            get
            {
                return pMessage.Type.AMAZON_PURCHASE_ACTION;
            }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get
            {
                return Msg.amazon_purchase_action;
            }
        }

        public override GameState RequiredGameState
        {
            get
            {
                return GameState.MainMenu | GameState.OnMap;
            }
        }
    }

    /// <summary>
    /// Same shape as the Amazon purchase action, differing only in the sub-message field and the
    /// type tag.
    /// </summary>
    class AppStorePurchaseAction : ProtoAction
    {
        public AppStorePurchaseAction(string receipt)
        {
            Msg.app_store_purchase_action = new pAppStorePurchaseAction
            {
                receipt = receipt
            };
        }

        public override pMessage.Type ProtoActionType
        {
            get
            {
                return pMessage.Type.APP_STORE_PURCHASE_ACTION;
            }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get
            {
                return Msg.app_store_purchase_action;
            }
        }

        public override GameState RequiredGameState
        {
            get
            {
                return GameState.MainMenu | GameState.OnMap;
            }
        }
    }

    /// <summary>
    /// The block position is packed into a single block_index by TDLBlockParser.PackPos, and the
    /// chunk position is reduced to its X and Z.
    /// </summary>
    public class ApplyItemToBlockAction : ProtoAction
    {
        public ApplyItemToBlockAction(Vector2i chunkPosition, Vector3i blockPosition)
        {
            var addToInventoryAction = new pApplyItemToBlockAction
            {
                block_index = TDLBlockParser.PackPos(blockPosition),
                chunk_position = new pChunkPosition
                {
                    x = chunkPosition.X,
                    z = chunkPosition.Z
                }
            };

            Msg.apply_item_to_block_action = addToInventoryAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get
            {
                return pMessage.Type.APPLY_ITEM_TO_BLOCK_ACTION;
            }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get
            {
                return Msg.apply_item_to_block_action;
            }
        }

        public override GameState RequiredGameState
        {
            get
            {
                return GameState.OnMap;
            }
        }
    }

    /// <summary>
    /// Carries only the source slot, which ToString appends to the base text.
    /// </summary>
    public class ChangeArmorAction : ProtoAction
    {
        public ChangeArmorAction(int sourceSlot)
        {
            var changeArmorAction = new pChangeArmorAction
            {
                source_slot = sourceSlot
            };
            Msg.change_armor_action = changeArmorAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get
            {
                return pMessage.Type.CHANGE_ARMOR_ACTION;
            }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get
            {
                return Msg.change_armor_action;
            }
        }

        public override GameState RequiredGameState
        {
            get
            {
                return GameState.OnMap;
            }
        }

        public override string ToString()
        {
            return base.ToString() + " source_slot: " + Msg.change_armor_action.source_slot;
        }
    }
    /// <summary>
    /// Tied to MainMenu only, unlike most actions here, and has Logging switched on.
    /// </summary>
    public class ChangeNicknameAction : ProtoAction
    {
        public ChangeNicknameAction(string name)
        {
            var changeNicknameAction = new pChangeNicknameAction
            {
                nickname = name
            };
            Msg.change_nickname_action = changeNicknameAction;
        }
        public override pMessage.Type ProtoActionType
        {
            get
            {
                return pMessage.Type.CHANGE_NICKNAME_ACTION;
            }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get
            {
                return Msg.change_nickname_action;
            }
        }

        public override GameState RequiredGameState
        {
            get
            {
                return GameState.MainMenu;
            }
        }

        public override bool Logging
        {
            get
            {
                return true;
            }
        }

        public override string ToString()
        {
            // Prints the sub-message's own string form, followed by the nickname in brackets.
            return string.Format("{0}: [nickname:{1}]", ProtoMessage, Msg.change_nickname_action.nickname);
        }
        
    }

    /// <summary>
    /// Sent as SET_CHUNK_TITLE_ACTION, carrying the chunk's X and Z and the title exactly as given.
    /// </summary>
    public class ChangeRentedChunkTitleAction : ProtoAction
    {
        public ChangeRentedChunkTitleAction(Vector2i position, string title)
        {
            var chunkPositions = new pChunkPosition
            {
                x = position.X,
                z = position.Z
            };

            var changeRentedChunkTitleAction = new pSetChunkTitleAction
            {
                chunk_position = chunkPositions,
                title = title
            };

            Msg.set_chunk_title_action = changeRentedChunkTitleAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get
            {
                return pMessage.Type.SET_CHUNK_TITLE_ACTION;
            }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get
            {
                return Msg.set_chunk_title_action;
            }
        }

        public override GameState RequiredGameState
        {
            get
            {
                return GameState.OnMap;
            }
        }
    }

    /// <summary>
    /// Logging is on and the action is tied to MainMenu or OnMap; ToString shows the skin id.
    /// </summary>
    class ChangeSkinAction : ProtoAction
    {
        public override bool Logging { get { return true; } }

        public override pMessage.Type ProtoActionType
        {
            get
            {
                return pMessage.Type.CHANGE_SKIN_ACTION;
            }
        }

        public ChangeSkinAction(int skinId)
        {
            var changeSkinAction = new pChangeSkinAction
            {
                skin = skinId
            };
            Msg.change_skin_action = changeSkinAction;
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get
            {
                return Msg.change_skin_action;
            }
        }

        public override GameState RequiredGameState
        {
            get
            {
                return GameState.MainMenu | GameState.OnMap;
            }
        }

        public override string ToString()
        {
            return string.Format("{0}: [skin:{1}]", ProtoMessage, Msg.change_skin_action.skin);
        }
    }

    /// <summary>
    /// Each Vector2i is copied into a new pChunkPosition in a list presized to the input count. An
    /// empty input gives an empty chunk_positions, and a null list throws at chunksList.Count.
    /// </summary>
    public class CleanupRentedChunksAction : ProtoAction
    {
        public CleanupRentedChunksAction(IList<Vector2i> chunksList)
        {
            var protoChunksList = new List<pChunkPosition>(chunksList.Count);
            for (var i = 0; i < chunksList.Count; ++i)
            {
                protoChunksList.Add(new pChunkPosition
                {
                    x = chunksList[i].X,
                    z = chunksList[i].Z
                });
            }

            var cleanupRentedChunksAction = new pCleanupRentedChunksAction();
            cleanupRentedChunksAction.chunk_positions.AddRange(protoChunksList);

            Msg.cleanup_rented_chunks_action = cleanupRentedChunksAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get
            {
                return pMessage.Type.CLEANUP_RENTED_CHUNKS_ACTION;
            }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get
            {
                return Msg.cleanup_rented_chunks_action;
            }
        }

        public override GameState RequiredGameState
        {
            get
            {
                return GameState.OnMap;
            }
        }

        /// <summary>
        /// Reads the positions back from ProtoMessage and joins "x,z" pairs with " ; ". For
        /// example, chunks (1,2) and (3,4) give "CleanupRentedChunksAction chunks: 1,2 ; 3,4", and
        /// an empty list leaves nothing after the colon.
        /// </summary>
        public override string ToString()
        {
            var list = ((pCleanupRentedChunksAction) ProtoMessage).chunk_positions;

            var protoChunks = new string[list.Count];
            for (var i = 0; i < list.Count; ++i)
            {
                var chunk = list[i];
                protoChunks[i] = string.Format("{0},{1}", chunk.x, chunk.z);
            }
            var messageContent = string.Join(" ; ", protoChunks);

            return "CleanupRentedChunksAction chunks: " + messageContent;
        }
    }

    /// <summary>
    /// Identifies the block by its PackPos index and its chunk's X and Z, the same way
    /// ApplyItemToBlockAction does.
    /// </summary>
    public class CloseBlockEntityAction : ProtoAction
    {
        public CloseBlockEntityAction(Vector3i blockPosition, Vector2i chunkPositon)
        {
            var closeBlockEntityAction = new pCloseBlockEntityAction
            {
                block_index = TDLBlockParser.PackPos(blockPosition),
                chunk_position = new pChunkPosition
                {
                    x = chunkPositon.X,
                    z = chunkPositon.Z
                }
            };
            Msg.close_block_entity_action = closeBlockEntityAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get
            {
                return pMessage.Type.CLOSE_BLOCK_ENTITY_ACTION;
            }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get
            {
                return Msg.close_block_entity_action;
            }
        }

        public override GameState RequiredGameState
        {
            get
            {
                return GameState.OnMap;
            }
        }
    }

    /// <summary>
    /// Sends only the recipe id, which ToString appends to the base text.
    /// </summary>
    public class CraftItemAction : ProtoAction
    {
        public CraftItemAction(int recipeId)
        {
            var craftItemAction = new pCraftItemAction
            {
                recipe_id = recipeId
            };
            Msg.craft_item_action = craftItemAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get
            {
                return pMessage.Type.CRAFT_ITEM_ACTION;
            }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get
            {
                return Msg.craft_item_action;
            }
        }

        public override GameState RequiredGameState
        {
            get
            {
                return GameState.OnMap;
            }
        }

        public override string ToString()
        {
            return base.ToString() + " recipe_id: " + Msg.craft_item_action.recipe_id;
        }
    }

    /// <summary>
    /// Sends an empty disconnect message. It is the only action here tied to Connect, Account,
    /// MainMenu and OnMap alike.
    /// </summary>
    class DisconnectAction : ProtoAction
    {
        public DisconnectAction()
        {
            var disconnectAction = new pDisconnectAction();
            Msg.disconnect_action = disconnectAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get
            {
                return pMessage.Type.DISCONNECT_ACTION;
            }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get
            {
                return Msg.disconnect_action;
            }
        }

        /// <summary>
        /// The only IsHumanAction override in this file, and it returns false.
        /// </summary>
        public override bool IsHumanAction
        {
            get { return false; }
        }

        public override GameState RequiredGameState
        {
            get
            {
                return GameState.Connect | GameState.Account | GameState.MainMenu | GameState.OnMap;
            }
        }
    }

    /// <summary>
    /// Sends slot and count, tied to OnMap.
    /// </summary>
    public class DropItemAction : ProtoAction
    {
        public DropItemAction(int slot, int count)
        {
            var dropItemAction = new pDropItemAction
            {
                count = count,
                slot = slot
            };
            Msg.drop_item_action = dropItemAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get
            {
                return pMessage.Type.DROP_ITEM_ACTION;
            }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get
            {
                return Msg.drop_item_action;
            }
        }

        public override GameState RequiredGameState
        {
            get
            {
                return GameState.OnMap;
            }
        }

        public override string ToString()
        {
            // Prints the type tag's enum name with both values, for example "DROP_ITEM_ACTION
            // [count: 3, slot: 5]".
            return string.Format("{0} [count: {1}, slot: {2}]", ProtoActionType, Msg.drop_item_action.count, Msg.drop_item_action.slot);
        }
    }

    /// <summary>
    /// The first constructor argument fills exchange_id. Both values are sent unchanged, and the
    /// action is tied to MainMenu or OnMap.
    /// </summary>
    class ExchangeAction : ProtoAction
    {
        public ExchangeAction(int skinId, int amount)
        {
            var exchangeAction = new pExchangeAction
            {
                exchange_id = skinId,
                amount = amount
            };
            Msg.exchange_action = exchangeAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get
            {
                return pMessage.Type.EXCHANGE_ACTION;
            }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get
            {
                return Msg.exchange_action;
            }
        }

        public override GameState RequiredGameState
        {
            get
            {
                return GameState.MainMenu | GameState.OnMap;
            }
        }
    }


    /// <summary>
    /// Sends fall_height and a full landing position: the chunk's X and Z, the float x, y and z
    /// from blockPos, and the byte yaw and pitch.
    /// </summary>
    public class FallDownAction : ProtoAction
    {
        public FallDownAction(float fallHeight, Vector2i chunkPos, Vector3 blockPos, byte yaw, byte pitch)
        {
            var fallDownAction = new pFallDownAction
            {
                fall_height = fallHeight,
                landing_position = new pMapPosition()
                {
                    chunk_position = new pChunkPosition()
                    {
                        x = chunkPos.X,
                        z = chunkPos.Z,
                    },
                    pitch = pitch,
                    yaw = yaw,
                    x = blockPos.x,
                    y = blockPos.y,
                    z = blockPos.z
                }
            };

            Msg.fall_down_action = fallDownAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get
            {
                return pMessage.Type.FALL_DOWN_ACTION;
            }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get
            {
                return Msg.fall_down_action;
            }
        }

        public override GameState RequiredGameState
        {
            get
            {
                return GameState.OnMap;
            }
        }

        public override string ToString()
        {
            var lp = Msg.fall_down_action.landing_position;
            // Prints pitch before yaw under "rotation", the reverse of the constructor's parameter
            // order.
            return string.Format("pFallDownAction. fall_height: {0}; pChunkPosition: {1}, {2}; pPositionInChunk: {3}, {4}, {5}; rotation: {6}, {7}",
                Msg.fall_down_action.fall_height, lp.chunk_position.x, lp.chunk_position.z, lp.x, lp.y, lp.z, lp.pitch, lp.yaw);
        }
    }

    /// <summary>
    /// Asks for the portal status in one pDirection; tied to OnMap.
    /// </summary>
    class GetPortalStatusAction : ProtoAction
    {
        public GetPortalStatusAction(pDirection direction)
        {
            var getPortalStatusAction = new pGetPortalStatusAction
            {
                direction = direction
            };
            Msg.get_portal_status_action = getPortalStatusAction;
        }

        public override pMessage.Type ProtoActionType
        {
            get
            {
                return pMessage.Type.GET_PORTAL_STATUS_ACTION;
            }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get
            {
                return Msg.get_portal_status_action;
            }
        }

        public override GameState RequiredGameState
        {
            get
            {
                return GameState.OnMap;
            }
        }
    }

    /// <summary>
    /// CreatePurchaseAction also uses this action for Samsung; the receipt is copied verbatim.
    /// </summary>
    class GooglePlayPurchaseAction : ProtoAction
    {
        public GooglePlayPurchaseAction(string receipt)
        {
            Msg.google_play_purchase_action = new pGooglePlayPurchaseAction
            {
                receipt = receipt
            };
        }

        public override pMessage.Type ProtoActionType
        {
            get
            {
                return pMessage.Type.GOOGLE_PLAY_PURCHASE_ACTION;
            }
        }

        protected override ProtoBuf.IExtensible ProtoMessage
        {
            get
            {
                return Msg.google_play_purchase_action;
            }
        }

        public override GameState RequiredGameState
        {
            get
            {
                return GameState.MainMenu | GameState.OnMap;
            }
        }
    }
}
