/*
 * Turns server events, already decoded by the caller, into C# events that game components
 * subscribe to. In most Process methods the event is checked for subscribers and then invoked
 * directly. Handlers therefore run synchronously on whichever thread calls the method, and an
 * exception thrown by one handler goes back to the caller and skips any later handlers. A few
 * methods raise nothing and only log or send a problem report. The login methods unpack a protocol
 * message before raising. Exchange and purchase results go through protected virtual On methods
 * that a subclass can override.
 */
namespace Planet.Service.Network
{
    using System;
    using System.Collections.Generic;

    using protocol;

    using Planet.Enums;
    using Planet.Model;
    using Planet.Model.Map;
    using Planet.Model.Map.Block;
    using Planet.Model.Network.Multiplayer;
    using Planet.Tools;
    using Logger = Planet.Tools.Logger;
    using Planet.Tools.Map;

    using UnityEngine;

    using global::Tools;

    public class ProcessEventService : IProcessEventService
    {
        /// <summary>
        /// Backing delegate for NotificationMessage. Because the add accessor clears it first, it
        /// holds only the delegate from the most recent subscription, and
        /// ProcessNotificationMessageEvent invokes it directly.
        /// </summary>
        private Action<string> _notificationMessage;

        #region [ IProcessEventService implementation ]

        #region [ events ]

        public event Action<pBlockEntity> BlockEntityOpened;

        public event Action<pBlockEntity> BlockEntityUpdated;

        public event Action<ActionError> ChangeNicknameFailed;

        public event Action<string> ChangeNicknameSucceeded;

        public event Action<ActionError> ChangeSkinFailed;

        public event Action<int> ChangeSkinSucceeded;

        public event Action<ActionError> ChatFailedEventReceived;

        /// <summary>
        /// Raised by ProcessProtoChatEvent with the player id and the message text.
        /// </summary>
        public event Action<long, string> ChatMessageReceived;

        /// <summary>
        /// Raised by ProcessChunkDataEvent with the chunk position and the protocol event, both
        /// passed through unchanged.
        /// </summary>
        public event Action<Vector2i, pChunkDataEvent> ChunkDataEvent;

        public event Action CraftingSucceeded;

        public event Action<int> ExchangeSucceededEvent;

        /// <summary>
        /// The arguments are the error, the exchange id and the available inventory space, raised
        /// through OnExchangeFailedEvent.
        /// </summary>
        public event Action<ActionError, int, int> ExchangeFailedEvent;

        /// <summary>
        /// Raised by ProcessHandEvent with the player id, the action type and the weapon id.
        /// </summary>
        public event Action<long, ActionType, int> EnemyActioned;

        public event Action<long, pArmor, int> PlayerUpdatedEvent;

        /// <summary>
        /// EnemyJoined and EnemyRemoved are raised by the neighbour added and removed methods.
        /// EnemyMoved is raised by ProcessEnemyMoveEvent, and its bool is that method's isInstant
        /// flag.
        /// </summary>
        public event Action<EnemyInfo> EnemyJoined;

        public event Action<long, pMapPosition, bool> EnemyMoved;

        public event Action<long> EnemyRemoved;

        public event Action EntityClosed;

        /// <summary>
        /// Raised by ProcessInventoryUpdatedEvent with the slot list, the item stack list and the
        /// isPlayerInventory flag, all passed through as received.
        /// </summary>
        public event Action<List<int>, List<pItemStack>, bool> InventoryUpdated;

        public event Action<long> ItemPickUpFailed;

        public event Action<long, long> ItemPickedUp;

        public event Action<ActionError> JoinMapFailed;

        public event Action<pPlayerInfo, long> JoinMapSucceeded;

        /// <summary>
        /// Raised with error_code and ban_time_left taken from pLoginFailedEvent.
        /// </summary>
        public event Action<ActionError, long> LoginFailed;

        /// <summary>
        /// Raised with user_account_info and session_secret taken from pLoginSucceededEvent.
        /// </summary>
        public event Action<pUserAccountInfo, long> LoginSucceeded;

        /// <summary>
        /// Raised by both ProcessLogoutSucceeded and ProcessLogoutSucceededEvent, so a subscriber
        /// cannot tell which path fired it.
        /// </summary>
        public event Action LogoutSucceeded;

        public event Action<long, Vector3, pItemEntity, pMapEntityType> MapEntityAdded;

        public event Action<long, Vector3> MapEntityMoved;

        public event Action<long> MapEntityRemoved;

        /// <summary>
        /// Same arguments as MapEntityAdded, with sourcePlayerId added as the last one.
        /// </summary>
        public event Action<long, Vector3, pItemEntity, pMapEntityType, long> MapEntityThrown;

        public event Action MapLeft;

        /// <summary>
        /// Raised by both ProcessLeaveMapFailedEvent and ProcessLeaveMapFailed.
        /// </summary>
        public event Action<ActionError> LeaveMapFailed;

        /// <summary>
        /// Raised by ProcessMapRejoinedEvent with the player info, the list of subscribed chunks
        /// and the tick.
        /// </summary>
        public event Action<pPlayerInfo, List<pChunkPosition>, long> MapRejoined;

        /// <summary>
        /// Raised by ProcessPutBlockEvent with the block info and the player id.
        /// </summary>
        public event Action<BlockInfo, long> ModifiedBlock;

        public event Action<ActionError> SetChunkTitleFailed;
        public event Action SetChunkTitleSucceeded;

        /// <summary>
        /// Custom accessors. Subscribing replaces every earlier subscriber instead of adding to
        /// them.
        /// </summary>
        public event Action<string> NotificationMessage
        {
            add
            {
                // Clearing before combining is what makes the latest subscription win. Without it,
                // every handler added over time would receive each notification.
                _notificationMessage = null;

                _notificationMessage += value;
            }

            remove
            {
                // Removing a delegate that is not the current one leaves the field unchanged,
                // because delegate removal ignores delegates that are not in the invocation list.
                _notificationMessage -= value;
            }
        }

        public event Action<ActionError> OpenBlockEntityFailed;

        public event Action PingReceived;

        public event Action<long, long> EntityDamaged;

        public event Action<long> PlayerDead;

        /// <summary>
        /// Carries only the rollback position. The error given to ProcessPlayerMoveFailedEvent is
        /// logged there and not passed on.
        /// </summary>
        public event Action<pMapPosition> PlayerMoveFailedReceived;

        public event Action<bool> PortalStatusEvent;

        public event Action<pMapPosition> PositionChangedEventReceived;

        public event Action<ActionError> PutBlockFailedEvent;

        /// <summary>
        /// Raised with only the error given to ProcessRegisterFailed.
        /// </summary>
        public event Action<ActionError> RegisterFailed;

        /// <summary>
        /// Either credential argument may be null, because ProcessRegisterSucceeded defaults both
        /// to null.
        /// </summary>
        public event Action<pFacebookLoginCredentials, pGuestLoginCredentials> RegisterSucceeded;

        public event Action<pRemoteLogoutReason> RemoteLogout;

        public event Action<ActionError> RestoreSessionFailed;

        public event Action<pUserAccountInfo, bool, long> RestoreSessionSucceeded;

        public event Action<ActionError, string> SetupProtocolFailed;

        public event Action<pProtocolSettings> SetupProtocolSucceeded;

        /// <summary>
        /// Raised with the error and the chunk list, before ProcessSubscribeChunksFailedEvent sends
        /// its problem report.
        /// </summary>
        public event Action<ActionError, List<pChunkPosition>> SubscribeChunksFailed;

        public event Action<ActionError> TeleportFailed;

        public event Action<pMapPosition> TeleportSucceeded;

        public event Action<pPlayerInfo> UpdatePlayerInfo;

        public event Action<long> UpdateTickEventReceived;

        public event Action<pUserAccountInfo> UserAccountUpdated;

        public event Action<long, bool> NeighbourStatusChangedEvent;

        public event Action RentChunksSucceeded;

        public event Action<ActionError> RentChunksFailed;

        /// <summary>
        /// Raised through OnPurchaseSucceeded with the receipt and the list of product ids.
        /// </summary>
        public event Action<string, List<int>> PurchaseSucceeded;

        /// <summary>
        /// The arguments are the error, the receipt and the shouldRetry flag, raised through
        /// OnPurchaseFailed.
        /// </summary>
        public event Action<ActionError, string, bool> PurchaseFailed;

        public event Action<pBonusGrantedEvent> BonusGrantedEvent;

        public event Action<ActionError> CraftingFailed;
        public event Action CleanupRentedChunksSucceeded;
        public event Action<ActionError> CleanupRentedChunksFailed;


        public event Action<List<pProduct>> ProductsUpdated;

        #endregion [ events ]

        #region [ methods ]

        /// <summary>
        /// Raises no event and only sends a problem report. The text puts the error before the
        /// action type, so error E with action type 3 reports "ActionFailedEvent: E-3".
        /// </summary>
        public void ProcessActionFailedEvent(int actionType, ActionError error)
        {
            ProblemReportSender.SendReportAProblem(string.Format("ActionFailedEvent: {0}-{1}", error, actionType));
        }
        /// <summary>
        /// Most methods below follow this pattern: test the event for subscribers, then invoke it
        /// with the arguments unchanged. With no subscribers the call does nothing.
        /// </summary>
        public void ProcessRentChunksFailedEvent(ActionError error)
        {
            if (RentChunksFailed != null)
            {
                RentChunksFailed(error);
            }
        }

        public void ProcessRentChunksSucceededEvent()
        {
            if (RentChunksSucceeded != null)
            {
                RentChunksSucceeded();
            }
        }

        public void ProcessSetChunkTitleFailedEvent(ActionError errorCode)
        {
            if (SetChunkTitleFailed != null)
            {
                SetChunkTitleFailed(errorCode);
            }
        }

        public void ProcessSetChunkTitleSucceededEvent()
        {
            if (SetChunkTitleSucceeded != null)
            {
                SetChunkTitleSucceeded();
            }
        }

        public void ProcessBlockEntityOpenedEvent(pBlockEntity blockEntity)
        {
            if (BlockEntityOpened != null)
            {
                BlockEntityOpened(blockEntity);
            }
        }

        public void ProcessBlockEntityUpdatedEvent(pBlockEntity blockEntity)
        {
            if (BlockEntityUpdated != null)
            {
                BlockEntityUpdated(blockEntity);
            }
        }

        public void ProcessBonusGrantedEvent(pBonusGrantedEvent bonusGrantedEvent)
        {
            if (BonusGrantedEvent != null)
            {
                BonusGrantedEvent(bonusGrantedEvent);
            }
        }

        public void ProcessChangeNicknameFailedEvent(ActionError error)
        {
            if (ChangeNicknameFailed != null)
            {
                ChangeNicknameFailed(error);
            }
        }

        public void ProcessChangeNicknameSucceededEvent(string nickName)
        {
            if (ChangeNicknameSucceeded != null)
            {
                ChangeNicknameSucceeded(nickName);
            }
        }

        public void ProcessChangeSkinFailedEvent(ActionError error)
        {
            if (ChangeSkinFailed != null)
            {
                ChangeSkinFailed(error);
            }
        }

        public void ProcessChangeSkinSucceededEvent(int skin)
        {
            if (ChangeSkinSucceeded != null)
            {
                ChangeSkinSucceeded(skin);
            }
        }

        public void ProcessChunkDataEvent(Vector2i chunkPosition, pChunkDataEvent protoEvent)
        {
            if (ChunkDataEvent != null)
            {
                ChunkDataEvent(chunkPosition, protoEvent);
            }
        }

        public void ProcessCraftingSucceededEvent()
        {
            if (CraftingSucceeded != null)
            {
                CraftingSucceeded();
            }
        }

        public void ProcessEnemyMoveEvent(long playerId, pMapPosition playerPosition, bool isInstant)
        {
            if (EnemyMoved != null)
            {
                EnemyMoved(playerId, playerPosition, isInstant);
            }
        }

        public void ProcessEntityClosedEvent()
        {
            if (EntityClosed != null)
            {
                EntityClosed();
            }
        }

        /// <summary>
        /// Goes through the protected virtual OnExchangeSucceededEvent, so a subclass can change
        /// how the event is raised.
        /// </summary>
        public void ProcessExchangeSucceededEvent(int exchangeId)
        {
            OnExchangeSucceededEvent(exchangeId);
        }

        public void ProcessExchangeFailedEvent(ActionError actionError, int exchangeId, int availableInventorySpace)
        {
            OnExchangeFailedEvent(actionError, exchangeId, availableInventorySpace);
        }

        /// <summary>
        /// Raises no event. The error only goes into a problem report.
        /// </summary>
        public void ProcessHandActionFailedEvent(ActionError error)
        {
            ProblemReportSender.SendReportAProblem(string.Format("HandActionFailedEvent: {0}", error));
        }

        /// <summary>
        /// Forwards to the EnemyActioned subscribers.
        /// </summary>
        public void ProcessHandEvent(long playerId, ActionType actionType, int weaponId)
        {
            if (EnemyActioned != null)
            {
                EnemyActioned(playerId, actionType, weaponId);
            }
        }

        public void ProcessInventoryUpdatedEvent(List<int> slot, List<pItemStack> itemStack, bool isPlayerInventory)
        {
            if (InventoryUpdated != null)
            {
                InventoryUpdated(slot, itemStack, isPlayerInventory);
            }
        }

        public void ProcessPlayerUpdatedEvent(long playerId, pArmor armor, int skin)
        {
            if (PlayerUpdatedEvent != null)
            {
                PlayerUpdatedEvent(playerId, armor, skin);
            }
        }

        public void ProcessItemPickUpFailedEvent(long entityId)
        {
            if (ItemPickUpFailed != null)
            {
                ItemPickUpFailed(entityId);
            }
        }

        public void ProcessItemPickedUpEvent(long entityId, long playerId)
        {
            if (ItemPickedUp != null)
            {
                ItemPickedUp(entityId, playerId);
            }
        }

        public void ProcessJoinMapFailed(ActionError error)
        {
            if (JoinMapFailed != null)
            {
                JoinMapFailed(error);
            }
        }

        public void ProcessJoinMapSucceeded(pPlayerInfo playerInfo, long tick)
        {
            if (JoinMapSucceeded != null)
            {
                JoinMapSucceeded(playerInfo, tick);
            }
        }

        /// <summary>
        /// Reads the protoEvent fields only when a subscriber exists, so with no subscribers a null
        /// protoEvent is never dereferenced.
        /// </summary>
        public void ProcessLoginFailed(pLoginFailedEvent protoEvent)
        {
            if (LoginFailed != null)
            {
                LoginFailed(protoEvent.error_code, protoEvent.ban_time_left);
            }
        }

        /// <summary>
        /// Like ProcessLoginFailed, this unpacks the protocol message into account info and session
        /// secret only when someone is listening.
        /// </summary>
        public void ProcessLoginSucceeded(pLoginSucceededEvent protoEvent)
        {
            if (LoginSucceeded != null)
            {
                LoginSucceeded(protoEvent.user_account_info, protoEvent.session_secret);
            }
        }

        public void ProcessLogoutSucceeded()
        {
            if (LogoutSucceeded != null)
            {
                LogoutSucceeded();
            }
        }

        /// <summary>
        /// Raises the same LogoutSucceeded event as ProcessLogoutSucceeded.
        /// </summary>
        public void ProcessLogoutSucceededEvent()
        {
            if (LogoutSucceeded != null)
            {
                LogoutSucceeded();
            }
        }
        
        public void ProcessMapEntityAddedEvent(long entityId, Vector3 worldPosition, pItemEntity itemEntity, pMapEntityType type)
        {
            if (MapEntityAdded != null)
            {
                MapEntityAdded(entityId, worldPosition, itemEntity, type);
            }
        }

        public void ProcessMapEntityMovedEvent(long id, Vector3 worldPosition)
        {
            if (MapEntityMoved != null)
            {
                MapEntityMoved(id, worldPosition);
            }
        }

        public void ProcessMapEntityRemovedEvent(long id)
        {
            if (MapEntityRemoved != null)
            {
                MapEntityRemoved(id);
            }
        }

        public void ProcessMapEntityThrownEvent(long entityId, Vector3 worldPosition, pItemEntity itemEntity, pMapEntityType type, long sourcePlayerId)
        {
            if (MapEntityThrown != null)
            {
                MapEntityThrown(entityId, worldPosition, itemEntity, type, sourcePlayerId);
            }
        }

        public void ProcessMapLeftEvent()
        {
            if (MapLeft != null)
            {
                MapLeft();
            }
        }

        public void ProcessMapRejoinedEvent(pPlayerInfo playerInfo, List<pChunkPosition> subscribedChunks, long tick)
        {
            if (MapRejoined != null)
            {
                MapRejoined(playerInfo, subscribedChunks, tick);
            }
        }

        /// <summary>
        /// The neighbour added and removed events map to EnemyJoined and EnemyRemoved.
        /// </summary>
        public void ProcessNeighbourAddedEvent(EnemyInfo enemyInfo)
        {
            if (EnemyJoined != null)
            {
                EnemyJoined(enemyInfo);
            }
        }

        public void ProcessNeighbourRemovedEvent(long playerId)
        {
            if (EnemyRemoved != null)
            {
                EnemyRemoved(playerId);
            }
        }

        /// <summary>
        /// Invokes the single-subscriber backing field, because an event with custom accessors
        /// cannot be invoked by its name.
        /// </summary>
        public void ProcessNotificationMessageEvent(string message)
        {
            if (_notificationMessage != null)
            {
                _notificationMessage(message);
            }
        }

        public void ProcessOpenBlockEntityFailedEvent(ActionError errorCode)
        {
            if (OpenBlockEntityFailed != null)
            {
                OpenBlockEntityFailed(errorCode);
            }
        }

        public void ProcessPingEvent()
        {
            if (PingReceived != null)
            {
                PingReceived();
            }
        }

        public void ProcessEntityDamagedEvent(long targetId, long sourceId)
        {
            if (EntityDamaged != null)
            {
                EntityDamaged(targetId, sourceId);
            }
        }

        public void ProcessPlayerDeadEvent(long playerId)
        {
            if (PlayerDead != null)
            {
                PlayerDead(playerId);
            }
        }

        /// <summary>
        /// The error and the rollback position, converted by Chunk.ToWorldPosition, are logged
        /// before notifying. The conversion therefore runs even when nobody is listening, and
        /// subscribers receive only the position.
        /// </summary>
        public void ProcessPlayerMoveFailedEvent(ActionError error, pMapPosition rollbackPosition)
        {
            Logger.Log(Logger.LogComponents.Player, "Received " + error + "; Position: " + Chunk.ToWorldPosition(rollbackPosition));

            if (PlayerMoveFailedReceived != null)
            {
                PlayerMoveFailedReceived(rollbackPosition);
            }
        }

        public void ProcessPortalStatusEvent(bool isAvailable)
        {
            if (PortalStatusEvent != null)
            {
                PortalStatusEvent(isAvailable);
            }
        }

        public void ProcessPositionChangedEvent(pMapPosition playerPosition)
        {
            if (PositionChangedEventReceived != null)
            {
                PositionChangedEventReceived(playerPosition);
            }
        }

        public void ProcessProtoChatEvent(long playerId, string message)
        {
            if (ChatMessageReceived != null)
            {
                ChatMessageReceived(playerId, message);
            }
        }

        public void ProcessProtoChatFailedEvent(ActionError error)
        {
            if (ChatFailedEventReceived != null)
            {
                ChatFailedEventReceived(error);
            }
        }

        public void ProcessPutBlockEvent(BlockInfo blockInfo, long playerId)
        {
            if (ModifiedBlock != null)
            {
                ModifiedBlock(blockInfo, playerId);
            }
        }

        public void ProcessPutBlockFailedEvent(ActionError error)
        {
            if (PutBlockFailedEvent != null)
            {
                PutBlockFailedEvent(error);
            }
        }

        public void ProcessRegisterFailed(ActionError error, List<string> suggestedNicknames)
        {
            if (RegisterFailed != null)
            {
                RegisterFailed(error);
            }
        }

        public void ProcessRegisterSucceeded(pFacebookLoginCredentials fbLoginCredentials = null, pGuestLoginCredentials guestLoginCredentials = null)
        {
            if (RegisterSucceeded != null)
            {
                RegisterSucceeded(fbLoginCredentials, guestLoginCredentials);
            }
        }

        public void ProcessRemoteLogoutEvent(pRemoteLogoutReason reason)
        {
            if (RemoteLogout != null)
            {
                RemoteLogout(reason);
            }
        }

        public void ProcessRestoreSessionFailedEvent(ActionError error)
        {
            if (RestoreSessionFailed != null)
            {
                RestoreSessionFailed(error);
            }
        }

        /// <summary>
        /// The log line reads user_id before the subscriber check, so userAccountInfo must not be
        /// null even when nobody has subscribed.
        /// </summary>
        public void ProcessRestoreSessionSucceededEvent(pUserAccountInfo userAccountInfo, bool isOnMap, long sessionSecret)
        {
            Logger.Log(Logger.LogComponents.Network, "Connection restored user_id: " + userAccountInfo.user_id);

            if (RestoreSessionSucceeded != null)
            {
                RestoreSessionSucceeded(userAccountInfo, isOnMap, sessionSecret);
            }
        }

        /// <summary>
        /// The market url is passed to subscribers together with the error.
        /// </summary>
        public void ProcessSetupProtocolFailed(ActionError error, string marketUrl)
        {
            if (SetupProtocolFailed != null)
            {
                SetupProtocolFailed(error, marketUrl);
            }
        }

        public void ProcessSetupProtocolSucceededEvent(pProtocolSettings protocolSettings)
        {
            if (SetupProtocolSucceeded != null)
            {
                SetupProtocolSucceeded(protocolSettings);
            }
        }

        /// <summary>
        /// Subscribers run first and the problem report is sent afterwards. If a handler throws,
        /// the report is not sent.
        /// </summary>
        public void ProcessSubscribeChunksFailedEvent(ActionError error, List<pChunkPosition> subscribedChunks)
        {
            if (SubscribeChunksFailed != null)
            {
                SubscribeChunksFailed(error, subscribedChunks);
            }
            ProblemReportSender.SendReportAProblem(string.Format("SubscribeChunksFailedEvent: {0}", error));
        }

        public void ProcessTeleportFailedEvent(ActionError error)
        {
            if (TeleportFailed != null)
            {
                TeleportFailed(error);
            }
        }

        public void ProcessTeleportSucceededEvent(pMapPosition playerPosition)
        {
            if (TeleportSucceeded != null)
            {
                TeleportSucceeded(playerPosition);
            }
        }

        public void ProcessNeighbourStatusChangedEvent(long playerId, bool isAlive)
        {
            if (NeighbourStatusChangedEvent != null)
            {
                NeighbourStatusChangedEvent(playerId, isAlive);
            }
        }

        public void ProcessUpdatePlayerInfoEvent(pPlayerInfo playerInfo)
        {
            if (UpdatePlayerInfo != null)
            {
                UpdatePlayerInfo(playerInfo);
            }
        }

        public void ProcessUpdateTickEvent(long tick)
        {
            if (UpdateTickEventReceived != null)
            {
                UpdateTickEventReceived(tick);
            }
        }

        /// <summary>
        /// Raises no event. The error is only written to the error log.
        /// </summary>
        public void ProcessUseBlockFailedEvent(ActionError error)
        {
            Logger.LogError("UseBlockFailedEvent: " + error);
        }

        public void ProcessUserAccountUpdatedEvent(pUserAccountInfo userAccountInfo)
        {
            if (UserAccountUpdated != null)
            {
                UserAccountUpdated(userAccountInfo);
            }
        }

        public void ProcessLeaveMapFailedEvent(ActionError actionError)
        {
            if (LeaveMapFailed != null)
            {
                LeaveMapFailed(actionError);
            }
        }

        /// <summary>
        /// Purchase results go through the virtual On methods, in the same way as exchange results.
        /// </summary>
        public void ProcessPurchaseSucceededEvent(string receipt, List<int> productId)
        {
            OnPurchaseSucceeded(receipt, productId);
        }

        public void ProcessPurchaseFailedEvent(ActionError errorCode, string receipt, bool shouldRetry)
        {
            OnPurchaseFailed(errorCode, receipt, shouldRetry);
        }
        /// <summary>
        /// Raises no event. Only a problem report is sent.
        /// </summary>
        public void ProcessUnsubscribeChunksFailedEvent(ActionError errorCode)
        {
            ProblemReportSender.SendReportAProblem(string.Format("UnsubscribeChunksFailedEvent: {0}", errorCode));
        }

        /// <summary>
        /// Raises LeaveMapFailed, the same event that ProcessLeaveMapFailedEvent raises.
        /// </summary>
        public void ProcessLeaveMapFailed(ActionError error)
        {
            if (LeaveMapFailed != null)
            {
                LeaveMapFailed(error);
            }
        }

        public void ProcessCraftingFailedEvent(ActionError errorCode)
        {
            if (CraftingFailed != null)
            {
                CraftingFailed(errorCode);
            }
        }

        public void ProcessCleanupRentedChunksSucceededEvent()
        {
            if (CleanupRentedChunksSucceeded != null)
            {
                CleanupRentedChunksSucceeded();
            }
        }

        public void ProcessCleanupRentedChunksFailedEvent(ActionError actionError)
        {
            if (CleanupRentedChunksFailed != null)
            {
                CleanupRentedChunksFailed(actionError);
            }
        }

        public void ProcessProductsUpdatedEvent(List<pProduct> products)
        {
            if (ProductsUpdated != null)
            {
                ProductsUpdated(products);
            }
        }

        #endregion [ methods ]

        #endregion [ IProcessEventService implementation ]

        #region [ event-methods ]

        /// <summary>
        /// Copies the delegate into a local before the null test. If the last handler is removed on
        /// another thread between the test and the call, the call still uses a non-null delegate.
        /// An override that does not call this base method stops subscribers from hearing about
        /// exchanges.
        /// </summary>
        protected virtual void OnExchangeSucceededEvent(int exchangeId)
        {
            Action<int> handler = ExchangeSucceededEvent;

            if (handler != null)
            {
                handler(exchangeId);
            }
        }

        /// <summary>
        /// Uses the same local-copy pattern, and the three arguments pass through unchanged.
        /// </summary>
        protected virtual void OnExchangeFailedEvent(ActionError actionError, int exchangeId, int availableInventorySpace)
        {
            Action<ActionError, int, int> handler = ExchangeFailedEvent;

            if (handler != null)
            {
                handler(actionError, exchangeId, availableInventorySpace);
            }
        }

        /// <summary>
        /// Raises PurchaseSucceeded with the local-copy pattern. An override that skips the base
        /// method leaves subscribers unnotified.
        /// </summary>
        protected virtual void OnPurchaseSucceeded(string receipt, List<int> productId)
        {
            Action<string, List<int>> handler = PurchaseSucceeded;

            if (handler != null)
            {
                handler(receipt, productId);
            }
        }

        /// <summary>
        /// Raises PurchaseFailed with the local-copy pattern, passing on the error, the receipt and
        /// the shouldRetry flag.
        /// </summary>
        protected virtual void OnPurchaseFailed(ActionError actionError, string receipt, bool shouldRetry)
        {
            Action<ActionError, string, bool> handler = PurchaseFailed;

            if (handler != null)
            {
                handler(actionError, receipt, shouldRetry);
            }
        }

        #endregion [ event-methods ]
    }
}
