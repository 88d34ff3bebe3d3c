/*
 * Send side of the game protocol, with one method per client request: login, registration, map
 * join and leave, movement, blocks, inventory, chat, teleports, chunk rental, exchanges and
 * purchases. InitializeNetworkService is the one member that takes an INetworkService. CheckState
 * and SetGameState both take a GameState, and the interface inherits IReleasable.
 */
using System;
using System.Collections.Generic;

using Planet.Enums;
using Planet.Model.Map.Item;
using Planet.Tools.Map;
using UnityEngine;
using protocol;

using Uniject.Interface;

namespace Planet.Service.Network
{
    public interface IProcessActionService : IReleasable
    {
        /// <summary>
        /// Parameterless, so a listener learns only that a state problem happened and gets no
        /// GameState with it.
        /// </summary>
        event Action RequiredGameStateProblem;

        void AddToInventoryAction(ItemStack itemStack);

        void ChangeArmorAction(int slot);

        void ChangeNicknameAction(string nickname);

        void ChangeSkinAction(int skinId);

        void ChatAction(string message);

        /// <summary>
        /// Takes both a block position and a chunk position, as do OpenEntityAction,
        /// PutBlockAction, UseBlockAction and ApplyItemToBlockAction.
        /// </summary>
        void CloseEntityAction(Vector3i blockPosition, Vector2i chunkPositon);

        void CraftItemAction(int recipeId);

        void DisconnectAction();

        void DropItemAction(int slot, int count, int itemId);

        void FacebookRegisterAction(string fbId, string fbName, string accessToken, string deviceId);

        /// <summary>
        /// Yaw and pitch are single bytes here and in PlayerMoveAction, while the block position is
        /// a float Vector3.
        /// </summary>
        void FallAction(float fallHeight, Vector2i chunkPos, Vector3 blockPos, byte yaw, byte pitch);

        void GetPortalStatusAction(pDirection direction);

        void GuestRegisterAction(string deviceUniqueIdentifier, string playerName);
        
        /// <summary>
        /// weaponId defaults to 0 when omitted.
        /// </summary>
        void HandAction(ActionType actionType, int weaponId = 0);

        void HitPlayerAction(long id);

        void InitializeNetworkService(INetworkService networkService);

        /// <summary>
        /// Two overloads: one takes a restore-last-position flag, the other an explicit chunk
        /// position.
        /// </summary>
        void JoinMapAction(bool restoreLastPosition);

        void JoinMapAction(Vector2i chunkPos);

        void LeaveMapAction();

        void LoginAction(SessionType sessionType);

        void LogoutAction();

        /// <summary>
        /// toPlayerInventory is a flag, and targetSlot defaults to 0 when omitted.
        /// </summary>
        void MoveInventoryItemAction(Vector2i chunkPosition, Vector3i blockPosition, int sourceSlot, int itemId, int count, bool toPlayerInventory, int targetSlot = 0);

        void OpenEntityAction(Vector3i blockPosition, Vector2i chunkPositon);

        void PickItemAction(long id, Vector2i chunkPosition);

        /// <summary>
        /// isUserActive defaults to false.
        /// </summary>
        void PingAction(bool isUserActive = false);

        void PlayerActivatedAction();

        /// <summary>
        /// movedAtTime is a long and isLanding a flag, passed with the same byte yaw and pitch as
        /// FallAction.
        /// </summary>
        void PlayerMoveAction(Vector2i chunkPos, Vector3 blockPos, byte yaw, byte pitch, long movedAtTime, bool isLanding);

        void PutBlockAction(Vector3i blockPosition, Vector2i chunkPositon,byte blockType, byte metaData);

        void RespawnAction();

        void RestoreSessionAction(long userId, long sessionSecret);

        void SetupProtocolAction(int protocolVersion);

        void SubscribeChunksAction(List<Vector2i> chunks);

        void SuicideAction();

        /// <summary>
        /// Four TeleportAction overloads take nothing, a chunk position, a player id or a
        /// pDirection, the same four-way split as ITeleportService.
        /// </summary>
        void TeleportAction();

        void TeleportAction(Vector2i chunkPosition);

        void TeleportAction(long playerId);

        void TeleportAction(pDirection direction);

        void UnsubscribeChunksAction(List<Vector2i> chunks);

        void UseBlockAction(Vector3i blockPosition, Vector2i chunkPositon);

        /// <summary>
        /// Returns a bool for the given GameState; SetGameState takes the same enum.
        /// </summary>
        bool CheckState(GameState gameState);

        void ForceLeaveMapAction();

        /// <summary>
        /// Takes a day count together with a list of chunk positions.
        /// </summary>
        void RentChunks(int days, List<Vector2i> chunks);

        void ChangeRentedChunkTitle(Vector2i position, string title);

        void SetGameState(GameState gameState);

        void ExchangeAction(int exchangeId, int amount);

        void PurchaseAction(string receipt);

        void ApplyItemToBlockAction(Vector2i chunkPosition, Vector3i blockPosition);

        /// <summary>
        /// Accepts any IEnumerable of ints for the hotbar, not a fixed-size array.
        /// </summary>
        void UpdateHotbarAction(IEnumerable<int> hotBar);

        void CleanupRentedChunksAction(List<Vector2i> chunkPositons);
    }
}
