/*
 * Turns each game request into a protocol action built by the action factory and sends it through
 * the network service stored by InitializeNetworkService. Every request goes through Send, which
 * drops actions while the game state is Init. Outside Init, Send compares the current state with
 * the action's required state. On a mismatch it logs an error and raises RequiredGameStateProblem
 * on the main thread instead of sending. The current state is held in _gameState; SetGameState
 * changes it and CheckState tests it, both under a shared lock.
 */
using System;
using System.Collections.Generic;
using Planet.Controller;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Model.Map.Item;
using Planet.Model.Network.Protobuf.Action;
using Planet.Tools;
using Planet.Tools.Map;
using protocol;
using Uniject.Interface;
using UnityEngine;
using Logger = Planet.Tools.Logger;

namespace Planet.Service.Network
{
    public class ProcessActionService : IReleasable, IProcessActionService
    {
        private readonly IActionFactory _actionFactory;
        private readonly IThreadController _threadController;

        /// <summary>
        /// Null until InitializeNetworkService is called. Send uses it once an action passes the
        /// state checks, so it must be set before the game state leaves Init.
        /// </summary>
        private INetworkService _networkService;
        /// <summary>
        /// Used as a set of flags and combined bitwise by CheckState and Send. Because it starts as
        /// Init, Send sends nothing until SetGameState moves it on.
        /// </summary>
        private GameState _gameState = GameState.Init;
        private readonly System.Object _lockObject = new System.Object();

        public ProcessActionService(IActionFactory actionFactory, IThreadController threadController)
        {
            _actionFactory = actionFactory;
            _threadController = threadController;
        }

        #region IProcessActionService implementation
        /// <summary>
        /// Raised on the main thread, as a critical task, whenever Send refuses an action because
        /// of the game state.
        /// </summary>
        public event Action RequiredGameStateProblem;

        public void ChangeNicknameAction(string nickname)
        {
            Send(_actionFactory.CreateChangeNicknameAction(nickname));
        }

        public void ChangeSkinAction(int skinId)
        {
            Send(_actionFactory.CreateChangeSkinAction(skinId));
        }

        public void ChangeArmorAction(int slot)
        {
            Send(_actionFactory.CreateChangeArmorAction(slot));
        }
        
        public void ExchangeAction(int exchangeId, int amount)
        {
            Send(_actionFactory.CreateExchangeAction(exchangeId, amount));
        }

        public void ChatAction(string message)
        {
            Send(_actionFactory.CreateChatAction(message));
        }

        public void DisconnectAction()
        {
            Send(_actionFactory.CreateDisconnectAction());
        }

        public void FacebookRegisterAction(string fbId, string fbName, string accessToken, string deviceId)
        {
            Send(_actionFactory.CreateFacebookRegisterAction(fbId, fbName, accessToken, deviceId));
        }

        public void PurchaseAction(string receipt)
        {
            Send(_actionFactory.CreatePurchaseAction(receipt));
        }

        /// <summary>
        /// Passes ignoreGameState, so the leave request goes out in any state except Init.
        /// LeaveMapAction, by contrast, must pass the state check.
        /// </summary>
        public void ForceLeaveMapAction()
        {
            Send(_actionFactory.CreateLeaveMapAction(), true);
        }

        public void GuestRegisterAction(string deviceUniqueIdentifier, string playerName)
        {
            Send(_actionFactory.CreateGuestRegisterAction(deviceUniqueIdentifier, playerName));
        }

        public void HandAction(ActionType actionType, int weaponId = 0)
        {
            Send(_actionFactory.CreateHandAction(actionType, weaponId));
        }

        /// <summary>
        /// Only stores the reference. Each later Send uses whichever service was stored last.
        /// </summary>
        public void InitializeNetworkService(INetworkService networkService)
        {
            _networkService = networkService;
        }

        public void JoinMapAction(bool restoreLastPosition)
        {
            Send(_actionFactory.CreateJoinMapAction(restoreLastPosition));
        }

        public void JoinMapAction(Vector2i chunkPos)
        {
            Send(_actionFactory.CreateJoinMapAction(chunkPos));
        }

        public void LeaveMapAction()
        {
            Send(_actionFactory.CreateLeaveMapAction());
        }

        public void LoginAction(SessionType sessionType)
        {
            Send(_actionFactory.CreateLoginAction(sessionType));
        }

        public void LogoutAction()
        {
            Send(_actionFactory.CreateLogoutAction());
        }

        public void PingAction(bool isUserActive = false)
        {
            Send(_actionFactory.CreatePingAction(isUserActive));
        }

        public void UpdateHotbarAction(IEnumerable<int> hotBar)
        {
            Send(_actionFactory.CreateUpdateHotbarAction(hotBar));
        }

        public void PlayerActivatedAction()
        {
            Send(_actionFactory.CreatePlayerActivatedAction());
        }

        public void PlayerMoveAction(Vector2i chunkPos, Vector3 blockPos, byte yaw, byte pitch, long movedAtTime, bool isLanding)
        {
			Send(_actionFactory.CreatePlayerMoveAction(chunkPos, blockPos, yaw, pitch, movedAtTime, isLanding));
        }

        /// <summary>
        /// The log line is written before Send runs, so it appears even when Send then drops the
        /// action.
        /// </summary>
        public void PutBlockAction(Vector3i blockPosition, Vector2i chunkPositon, byte blockType, byte blockData)
        {
            Logger.Log(Logger.LogComponents.Network, "[PutBlockAction] blockPosition: " + blockPosition + "; chunkPosition: " + chunkPositon + "; blockType: " + blockType);
            Send(_actionFactory.CreatePutBlockAction(blockPosition, chunkPositon, blockType, blockData));
        }

        public void FallAction(float fallHeight, Vector2i chunkPos, Vector3 blockPos, byte yaw, byte pitch)
        {
            Send(_actionFactory.CreateFallDownAction(fallHeight, chunkPos, blockPos, yaw, pitch));
        }

        public void PickItemAction(long id, Vector2i chunkPosition)
        {
            // As in PutBlockAction, the log line is written whether or not Send goes on to send.
            Logger.Log(Logger.LogComponents.Network, "PickUpDroppableItem - id: " + id + "; chunkPosition: " + chunkPosition);
            Send(_actionFactory.CreatePickItemAction(id, chunkPosition));
        }

        public void OpenEntityAction(Vector3i blockPosition, Vector2i chunkPositon)
        {
            Send(_actionFactory.CreateOpenBlockEntityAction(blockPosition, chunkPositon));
        }

        public void CloseEntityAction(Vector3i blockPosition, Vector2i chunkPositon)
        {
            Send(_actionFactory.CreateCloseBlockEntityAction(blockPosition, chunkPositon));
        }

        public void CraftItemAction(int recipeId)
        {
            Send(_actionFactory.CreateCraftItemAction(recipeId));
        }

        public void RespawnAction()
        {
            Send(_actionFactory.CreateRespawnAction());
        }

        public void HitPlayerAction(long id)
        {
            Send(_actionFactory.CreateHitPlayerAction(id));
        }

        public void DropItemAction(int slot, int count, int itemId)
        {
            Send(_actionFactory.CreateDropItemAction(slot, count, itemId));
        }

        public void GetPortalStatusAction(pDirection direction)
        {
            Send(_actionFactory.CreateGetPortalStatusAction(direction));
        }

        /// <summary>
        /// targetSlot defaults to -1 and is passed to the factory unchanged.
        /// </summary>
        public void MoveInventoryItemAction(Vector2i chunkPosition, Vector3i blockPosition, int sourceSlot, int itemId, int count, bool toPlayerInventory, int targetSlot = -1)
        {
            Send(_actionFactory.CreateMoveInventoryItemAction(chunkPosition, blockPosition, sourceSlot, itemId, count, toPlayerInventory, targetSlot));
        }

        public void RentChunks(int days, List<Vector2i> chunks)
        {
            Send(_actionFactory.CreateRentChunksAction(days, chunks));
        }

        public void ChangeRentedChunkTitle(Vector2i position, string title)
        {
            Send(_actionFactory.CreateChangeRentedChunkTitleAction(position, title));
        }

        public void AddToInventoryAction(ItemStack itemStack)
        {
            Send(_actionFactory.CreateAddToInventoryAction(itemStack));
        }

        public void ApplyItemToBlockAction(Vector2i chunkPosition, Vector3i blockPosition)
        {
            Send(_actionFactory.CreateApplyItemToBlockAction(chunkPosition, blockPosition));
        }

        public void SuicideAction()
        {
            Send(_actionFactory.CreateSuicideAction());
        }

        /// <summary>
        /// Like every other request, this one is dropped quietly while the state is still Init.
        /// </summary>
        public void RestoreSessionAction(long userId, long sessionSecret)
        {
            Send(_actionFactory.CreateRestoreSessionAction(userId, sessionSecret));
        }

        public void SetupProtocolAction(int protocolVersion)
        {
            Send(_actionFactory.CreateSetupProtocolAction(protocolVersion));
        }

        public void SubscribeChunksAction(List<Vector2i> chunks)
        {
            Send(_actionFactory.CreateSubscribeChunksAction(chunks));
        }

        public void TeleportAction()
        {
            Send(_actionFactory.CreateTeleportAction());
        }

        public void TeleportAction(Vector2i chunkPosition)
        {
            Send(_actionFactory.CreateTeleportAction(chunkPosition));
        }

        public void TeleportAction(long playerId)
        {
            Send(_actionFactory.CreateTeleportAction(playerId));
        }

        public void TeleportAction(pDirection direction)
        {
            Send(_actionFactory.CreateTeleportAction(direction));
        }

        public void UnsubscribeChunksAction(List<Vector2i> chunks)
        {
            Send(_actionFactory.CreateUnSubscribeChunksAction(chunks));
        }

        public void UseBlockAction(Vector3i blockPosition, Vector2i chunkPositon)
        {
            Send(_actionFactory.CreateUseBlockAction(blockPosition, chunkPositon));
        }


        /// <summary>
        /// Uses the factory method without the Create prefix, but still goes through the same
        /// checks in Send.
        /// </summary>
        public void CleanupRentedChunksAction(List<Vector2i> chunkPositons)
        {
            Send(_actionFactory.CleanupRentedChunksAction(chunkPositons));
        }

        #endregion

        
        /// <summary>
        /// True only when every flag in gameState is also set in the current state. Example: if the
        /// current state holds flags A and B, asking for A gives true, but asking for A together
        /// with C gives false. A value with no flags set gives true for any state.
        /// </summary>
        public bool CheckState(GameState gameState)
        {
            lock (_lockObject)
            {
                return (_gameState & gameState) == gameState;
            }
        }

        /// <summary>
        /// Setting the state it already has does nothing and logs nothing. A real change is logged
        /// with the first 300 characters of the stack trace (or the whole trace if it is shorter),
        /// so the report shows which caller made the change.
        /// </summary>
        public void SetGameState(GameState gameState)
        {
            lock (_lockObject)
            {
                if (_gameState == gameState) return;
                _gameState = gameState;
                string stackTrace = new System.Diagnostics.StackTrace().ToString();
                Logger.LogToReport(Logger.LogComponents.Messages, string.Format("Set game state: {0};\n {1}", gameState, stackTrace.Substring(0, stackTrace.Length < 300 ? stackTrace.Length : 300)));
            }
        }
        
        
        #region implementation
        /// <summary>
        /// Listeners run on the main thread through the thread controller, not on the thread that
        /// called Send.
        /// </summary>
        private void OnRequiredGameStateProblem()
        {
            _threadController.AddTaskToMainThread(() =>
            {
                if (RequiredGameStateProblem != null)
                    RequiredGameStateProblem();
            }, false, TaskType.Critical);
        }

        /// <summary>
        /// Null actions, and every action while the state is Init, are dropped without a log line.
        /// Otherwise, unless ignoreGameState is set, every flag of the current state must also
        /// appear in the action's required state. Example: with current state B and required state
        /// A plus B, (A|B)&amp;B equals B and the action is sent. With current state A plus C, the
        /// result is A, not A plus C, so the action is refused.
        /// </summary>
        protected virtual void Send(ProtoAction protoAction, bool ignoreGameState = false)
        {
            if (protoAction == null)
                return;
            // This first read of the state is taken without the lock.
            if (_gameState == GameState.Init)
                return;
            if (!ignoreGameState && (protoAction.RequiredGameState & _gameState) != _gameState)
            {
                // Reads the state again under the lock. If SetGameState has switched it to Init
                // since the first read, the action is dropped quietly instead of being reported as
                // a problem.
                lock (_lockObject)
                {
                    if (_gameState == GameState.Init) return;
                }
                Logger.LogError(string.Format("ProtoAction: {0} is required: {1} but actually game state is: {2}", protoAction, protoAction.RequiredGameState, _gameState));
                OnRequiredGameStateProblem();
                return;
            }
            Logger.Log(Logger.LogComponents.ActionsEvents, "send action: " + protoAction);
            // The network service itself drops the action while disconnected, so passing the
            // checks here does not mean the action is written.
            _networkService.SendAction(protoAction);
        }
        #endregion


        /// <summary>
        /// Returns null, so callers get no list of items to release.
        /// </summary>
        public System.Collections.Generic.IList<IReleasable> Release()
        {
            return null;
        }
    }
}
