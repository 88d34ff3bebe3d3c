/*
 * Declares the client's server-event surface twice: C# events that listeners can subscribe to, and
 * Process methods that take event data. Most Process methods pair with an event by name and
 * parameter types. Failures carry an ActionError, entity and map updates carry ids and positions,
 * and login, session and account results carry protocol objects such as pUserAccountInfo and
 * pPlayerInfo.
 */
using System;
using System.Collections.Generic;

using Planet.Model.Map.Block;
using Planet.Model.Network.Multiplayer;
using Planet.Enums;
using Planet.Tools.Map;
using protocol;
using UnityEngine;

namespace Planet.Service.Network
{
    public interface IProcessEventService
    {
        /// <summary>
        /// BlockEntityOpened and BlockEntityUpdated share the pBlockEntity payload, the same type
        /// their Process methods take.
        /// </summary>
        event Action<pBlockEntity> BlockEntityOpened;

        event Action<pBlockEntity> BlockEntityUpdated;

        event Action<ActionError> ChangeNicknameFailed;

        event Action<string> ChangeNicknameSucceeded;

        event Action<ActionError> ChangeSkinFailed;

        event Action<int> ChangeSkinSucceeded;

        event Action<ActionError> ChatFailedEventReceived;

        /// <summary>
        /// Passes a player id and the message text, the same two parameters ProcessProtoChatEvent
        /// takes.
        /// </summary>
        event Action<long, string> ChatMessageReceived;

        event Action<Vector2i, pChunkDataEvent> ChunkDataEvent;
        
        event Action CraftingSucceeded;

        /// <summary>
        /// Carries a player id, an ActionType and a weapon id, the same three values
        /// ProcessHandEvent takes.
        /// </summary>
        event Action<long, ActionType, int> EnemyActioned;

        event Action<long, pArmor, int> PlayerUpdatedEvent;

        /// <summary>
        /// EnemyJoined, EnemyMoved and EnemyRemoved line up by parameter types with
        /// ProcessNeighbourAddedEvent, ProcessEnemyMoveEvent and ProcessNeighbourRemovedEvent; the
        /// moved event's bool is named isInstant on its handler.
        /// </summary>
        event Action<EnemyInfo> EnemyJoined;

        event Action<long, pMapPosition, bool> EnemyMoved;

        event Action<long> EnemyRemoved;

        event Action EntityClosed;

        /// <summary>
        /// Passes a list of slot numbers, a list of item stacks and a bool named isPlayerInventory
        /// on ProcessInventoryUpdatedEvent.
        /// </summary>
        event Action<List<int>, List<pItemStack>, bool> InventoryUpdated;

        event Action<long> ItemPickUpFailed;

        /// <summary>
        /// Entity id first, then player id, matching ProcessItemPickedUpEvent; ItemPickUpFailed
        /// carries only the entity id.
        /// </summary>
        event Action<long, long> ItemPickedUp;

        event Action<int> ExchangeSucceededEvent;

        /// <summary>
        /// Passes the error, the exchange id and the available inventory space, in the order
        /// ProcessExchangeFailedEvent takes them.
        /// </summary>
        event Action<ActionError, int, int> ExchangeFailedEvent;

        event Action<ActionError> JoinMapFailed;

        event Action<pPlayerInfo, long> JoinMapSucceeded;

        /// <summary>
        /// ProcessLoginFailed and ProcessLoginSucceeded take whole pLoginFailedEvent and
        /// pLoginSucceededEvent objects, while these two events pass separate values.
        /// </summary>
        event Action<ActionError, long> LoginFailed;

        event Action<pUserAccountInfo, long> LoginSucceeded;

        event Action LogoutSucceeded;

        /// <summary>
        /// MapEntityAdded and MapEntityThrown share an id, a world position, a pItemEntity and a
        /// pMapEntityType; the thrown form appends the source player id.
        /// </summary>
        event Action<long, Vector3, pItemEntity, pMapEntityType> MapEntityAdded;

        event Action<long, Vector3> MapEntityMoved;

        event Action<long> MapEntityRemoved;

        event Action<long, Vector3, pItemEntity, pMapEntityType, long> MapEntityThrown;

        event Action MapLeft;

        /// <summary>
        /// Passes player info, the subscribed chunk positions and a tick, which is
        /// JoinMapSucceeded's data plus the chunk list.
        /// </summary>
        event Action<pPlayerInfo, List<pChunkPosition>, long> MapRejoined;

        /// <summary>
        /// Pairs with ProcessPutBlockEvent, which takes the same BlockInfo and player id.
        /// </summary>
        event Action<BlockInfo, long> ModifiedBlock;

        event Action<long,bool> NeighbourStatusChangedEvent;

        event Action<string> NotificationMessage;

        event Action<ActionError> OpenBlockEntityFailed;

        event Action PingReceived;

        /// <summary>
        /// Target id first, then source id, as ProcessEntityDamagedEvent names them.
        /// </summary>
        event Action<long, long> EntityDamaged;

        /// <summary>
        /// Listeners get only a pMapPosition, while ProcessPlayerMoveFailedEvent also takes the
        /// ActionError and names the position rollbackPosition.
        /// </summary>
        event Action<pMapPosition> PlayerMoveFailedReceived;

        event Action<bool> PortalStatusEvent;
        
        event Action<pMapPosition> PositionChangedEventReceived;

        event Action<ActionError> PutBlockFailedEvent;

        /// <summary>
        /// ProcessRegisterFailed also takes a list of suggested nicknames, but this event passes
        /// only the ActionError.
        /// </summary>
        event Action<ActionError> RegisterFailed;

        /// <summary>
        /// Both credential kinds travel together; ProcessRegisterSucceeded defaults each one to
        /// null, so a caller may pass either one, both or neither.
        /// </summary>
        event Action<pFacebookLoginCredentials, pGuestLoginCredentials> RegisterSucceeded;

        event Action<pRemoteLogoutReason> RemoteLogout;

        event Action<ActionError> RentChunksFailed;

        event Action RentChunksSucceeded;

        event Action<ActionError> RestoreSessionFailed;

        event Action<pUserAccountInfo, bool, long> RestoreSessionSucceeded;

        /// <summary>
        /// The string pairs with the marketUrl parameter of ProcessSetupProtocolFailed.
        /// </summary>
        event Action<ActionError, string> SetupProtocolFailed;

        event Action<pProtocolSettings> SetupProtocolSucceeded;

        /// <summary>
        /// Carries the error and a list of chunk positions, named subscribedChunks on its handler.
        /// </summary>
        event Action<ActionError, List<pChunkPosition>> SubscribeChunksFailed;

        event Action<ActionError> TeleportFailed;

        event Action<pMapPosition> TeleportSucceeded;

        event Action<pPlayerInfo> UpdatePlayerInfo;

        event Action<long> UpdateTickEventReceived;

        event Action<pUserAccountInfo> UserAccountUpdated;

        event Action<ActionError> LeaveMapFailed;

        event Action<ActionError> SetChunkTitleFailed;

        event Action SetChunkTitleSucceeded;

        /// <summary>
        /// Passes the receipt and a list of product ids; PurchaseFailed passes the error, the
        /// receipt and a shouldRetry flag.
        /// </summary>
        event Action<string, List<int>> PurchaseSucceeded;

        event Action<ActionError, string, bool> PurchaseFailed;

        event Action<pBonusGrantedEvent> BonusGrantedEvent;

        event Action<ActionError> CraftingFailed;

        event Action CleanupRentedChunksSucceeded;

        event Action<ActionError> CleanupRentedChunksFailed;

        event Action<List<pProduct>> ProductsUpdated;

        void ProcessBlockEntityOpenedEvent(pBlockEntity blockEntity);

        void ProcessBlockEntityUpdatedEvent(pBlockEntity blockEntity);

        void ProcessBonusGrantedEvent(pBonusGrantedEvent bonusGrantedEvent);

        void ProcessChangeNicknameFailedEvent(ActionError error);

        void ProcessChangeNicknameSucceededEvent(string nickName);

        void ProcessChangeSkinFailedEvent(ActionError error);

        void ProcessChangeSkinSucceededEvent(int skin);

        void ProcessChunkDataEvent(Vector2i chunkPosition, pChunkDataEvent protoEvent);

        void ProcessCraftingSucceededEvent();

        void ProcessEnemyMoveEvent(long playerId, pMapPosition playerPosition, bool isInstant);

        void ProcessEntityClosedEvent();

        void ProcessExchangeSucceededEvent(int exchangeId);

        void ProcessExchangeFailedEvent(ActionError actionError, int exchangeId, int availableInventorySpace);

        /// <summary>
        /// ProcessHandActionFailedEvent, ProcessActionFailedEvent, ProcessUseBlockFailedEvent and
        /// ProcessUnsubscribeChunksFailedEvent take error data but share their name with no event
        /// declared here.
        /// </summary>
        void ProcessHandActionFailedEvent(ActionError error);

        void ProcessHandEvent(long playerId, ActionType actionType, int weaponId);

        void ProcessPlayerUpdatedEvent(long playerId, pArmor armor, int skin);

        /// <summary>
        /// Takes the action type as a raw int, unlike ProcessHandEvent, which takes the ActionType
        /// enum.
        /// </summary>
        void ProcessActionFailedEvent(int actionType, ActionError error);

        void ProcessInventoryUpdatedEvent(List<int> slot, List<pItemStack> itemStack, bool isPlayerInventory);

        void ProcessItemPickUpFailedEvent(long entityId);

        void ProcessItemPickedUpEvent(long entityId, long playerId);

        void ProcessJoinMapFailed(ActionError error);

        void ProcessJoinMapSucceeded(pPlayerInfo playerInfo, long tick);

        void ProcessLoginFailed(pLoginFailedEvent protoEvent);

        void ProcessLoginSucceeded(pLoginSucceededEvent protoEvent);

        /// <summary>
        /// Two parameterless logout handlers are declared, this one and
        /// ProcessLogoutSucceededEvent, beside the single LogoutSucceeded event.
        /// </summary>
        void ProcessLogoutSucceeded();

        void ProcessLogoutSucceededEvent();

        void ProcessMapEntityAddedEvent(long entityId, Vector3 worldPosition, pItemEntity itemEntity, pMapEntityType type);

        void ProcessMapEntityMovedEvent(long id, Vector3 toWorldPosition);

        void ProcessMapEntityRemovedEvent(long id);

        void ProcessMapEntityThrownEvent(long entityId, Vector3 worldPosition, pItemEntity itemEntity, pMapEntityType type, long sourcePlayerId);

        void ProcessMapLeftEvent();

        void ProcessMapRejoinedEvent(pPlayerInfo playerInfo, List<pChunkPosition> subscribedChunks, long tick);

        void ProcessNeighbourAddedEvent(EnemyInfo enemyInfo);

        void ProcessNeighbourRemovedEvent(long playerId);

        void ProcessNeighbourStatusChangedEvent(long playerId, bool isAlive);

        void ProcessNotificationMessageEvent(string message);

        void ProcessOpenBlockEntityFailedEvent(ActionError errorCode);

        void ProcessPingEvent();

        void ProcessEntityDamagedEvent(long targetId, long sourceId);

        void ProcessPlayerMoveFailedEvent(ActionError error, pMapPosition rollbackPosition);

        void ProcessPortalStatusEvent(bool isAvailable);

        void ProcessPositionChangedEvent(pMapPosition playerPosition);

        void ProcessProtoChatEvent(long playerId, string message);

        void ProcessProtoChatFailedEvent(ActionError error);

        void ProcessPutBlockEvent(BlockInfo blockInfo, long playerId);

        void ProcessPutBlockFailedEvent(ActionError error);

        void ProcessRegisterFailed(ActionError error, List<string> suggestedNicknames);

        void ProcessRegisterSucceeded(pFacebookLoginCredentials fbLoginCredentials = null, pGuestLoginCredentials guestLoginCredentials = null);

        void ProcessRemoteLogoutEvent(pRemoteLogoutReason reason);

        void ProcessRentChunksFailedEvent(ActionError error);

        void ProcessRentChunksSucceededEvent();

        void ProcessRestoreSessionFailedEvent(ActionError error);

        /// <summary>
        /// isOnMap and the session secret come with the account info, the same three values
        /// RestoreSessionSucceeded passes.
        /// </summary>
        void ProcessRestoreSessionSucceededEvent(pUserAccountInfo userAccountInfo, bool isOnMap, long sessionSecret);

        void ProcessSetupProtocolFailed(ActionError error, string marketUrl);

        void ProcessSetupProtocolSucceededEvent(pProtocolSettings protocolSettings);

        void ProcessSubscribeChunksFailedEvent(ActionError error, List<pChunkPosition> subscribedChunks);

        void ProcessTeleportFailedEvent(ActionError error);

        void ProcessTeleportSucceededEvent(pMapPosition playerPosition);

        void ProcessUpdatePlayerInfoEvent(pPlayerInfo playerInfo);

        void ProcessUpdateTickEvent(long tick);

        void ProcessUseBlockFailedEvent(ActionError error);

        void ProcessUserAccountUpdatedEvent(pUserAccountInfo userAccountInfo);

        /// <summary>
        /// ProcessLeaveMapFailedEvent and ProcessLeaveMapFailed have the same signature, each
        /// taking an ActionError beside the single LeaveMapFailed event.
        /// </summary>
        void ProcessLeaveMapFailedEvent(ActionError actionError);

        void ProcessSetChunkTitleFailedEvent(ActionError errorCode);

        void ProcessSetChunkTitleSucceededEvent();

        void ProcessPurchaseSucceededEvent(string receipt, List<int> productId);

        void ProcessPurchaseFailedEvent(ActionError errorCode, string receipt, bool shouldRetry);

        void ProcessUnsubscribeChunksFailedEvent(ActionError errorCode);

        void ProcessLeaveMapFailed(ActionError error);

        void ProcessCraftingFailedEvent(ActionError errorCode);

        void ProcessCleanupRentedChunksSucceededEvent();

        void ProcessCleanupRentedChunksFailedEvent(ActionError actionError);

        /// <summary>
        /// Takes the same List&lt;pProduct&gt; type that ProductsUpdated carries.
        /// </summary>
        void ProcessProductsUpdatedEvent(List<pProduct> products);
    }
}
