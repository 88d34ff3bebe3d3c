/*
 * Factory contract that builds each client request as a ProtoAction, the one type every method
 * returns. Callers pass game-side values, such as chunk and block coordinates as Vector2i and
 * Vector3i, item ids, slots and strings, and the factory packs them into protocol messages.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map.Item;
using Planet.Tools.Map;
using protocol;
using UnityEngine;

namespace Planet.Model.Network.Protobuf.Action
{
    public interface IActionFactory
    {
        /// <summary>
        /// protocolVersion defaults to 1 when it is not given.
        /// </summary>
        ProtoAction CreateSetupProtocolAction(int protocolVersion = 1);
        ProtoAction CreateLoginAction(SessionType sessionType);
        ProtoAction CreateLogoutAction();
        /// <summary>
        /// isUserActive defaults to false, so a bare ping reports the user as inactive.
        /// </summary>
        ProtoAction CreatePingAction(bool isUserActive = false);
        ProtoAction CreateChatAction(string message);
        ProtoAction CreateChangeNicknameAction(string name);
        ProtoAction CreateChangeSkinAction(int skinId);

        ProtoAction CreateExchangeAction(int exchangeId, int amount);

        ProtoAction CreateHandAction(ActionType actionType, int weaponId);
        /// <summary>
        /// There are two overloads: one joins by a restore-last-position flag, the other by an
        /// explicit chunk position.
        /// </summary>
        ProtoAction CreateJoinMapAction(bool restoreLastPosition);
        ProtoAction CreateJoinMapAction(Vector2i chunkPos);
        ProtoAction CreateLeaveMapAction();
        /// <summary>
        /// The position is split into a chunk coordinate and a Vector3 inside it. Yaw and pitch
        /// travel as single bytes, so angles must be packed into 0..255 before the call.
        /// </summary>
        ProtoAction CreatePlayerMoveAction(Vector2i chunkPos, Vector3 blockPos, byte yaw, byte pitch, long movedAtTime, bool isLanding);
        /// <summary>
        /// Every action here that takes a Vector3i block position also takes a Vector2i chunk
        /// position. Block type and data go as single bytes.
        /// </summary>
        ProtoAction CreatePutBlockAction(Vector3i blockPosition, Vector2i chunkPositon, byte blockType, byte blockData);
        ProtoAction CreateGuestRegisterAction(string deviceId, string name);
        ProtoAction CreateFacebookRegisterAction(string fbId, string fbName, string accessToken, string deviceId);
        /// <summary>
        /// Restoring a session takes a user id and a session secret, both longs like IAccount's
        /// PlayerId and SessionSecret.
        /// </summary>
        ProtoAction CreateRestoreSessionAction(long userId, long sessionSecret);
        ProtoAction CreateSubscribeChunksAction(List<Vector2i> chunks);
        /// <summary>
        /// Teleport has four overloads: with no argument, to a chunk position, to a player id, and
        /// by pDirection. GetPortalStatus also takes a pDirection.
        /// </summary>
        ProtoAction CreateTeleportAction();
        ProtoAction CreateTeleportAction(Vector2i chunkPositon);
        ProtoAction CreateTeleportAction(long playerId);
        ProtoAction CreateUnSubscribeChunksAction(List<Vector2i> chunkPositions);
        ProtoAction CreateUseBlockAction(Vector3i blockPosition, Vector2i chunkPositon);
        ProtoAction CreateDisconnectAction();
        ProtoAction CreateOpenBlockEntityAction(Vector3i blockPosition, Vector2i chunkPositon);
        ProtoAction CreateCloseBlockEntityAction(Vector3i blockPosition, Vector2i chunkPositon);
        ProtoAction CreateChangeArmorAction(int slot);
        ProtoAction CreatePickItemAction(long entityId, Vector2i chunkPositon);
        /// <summary>
        /// A drop carries the slot, the count and the item id together.
        /// </summary>
        ProtoAction CreateDropItemAction(int slot, int count, int itemId);
        ProtoAction CreateCraftItemAction(int recipeId);
        ProtoAction CreateHitPlayerAction(long playerId);
        ProtoAction CreateRespawnAction();
        ProtoAction CreateFallDownAction(float fallHeight, Vector2i chunkPos, Vector3 blockPos, byte yaw, byte pitch);
        ProtoAction CreatePlayerActivatedAction();
        ProtoAction CreatePurchaseAction(string receipt);
        ProtoAction CreateTeleportAction(pDirection direction);
        ProtoAction CreateGetPortalStatusAction(pDirection direction);
        /// <summary>
        /// targetSlot defaults to 0, and toPlayerInventory chooses the direction of the move.
        /// </summary>
        ProtoAction CreateMoveInventoryItemAction(Vector2i chunkPosition, Vector3i blockPosition, int sourceSlot, int itemId, int count, bool toPlayerInventory, int targetSlot = 0);
        ProtoAction CreateAddToInventoryAction(ItemStack itemStack);
        ProtoAction CreateSuicideAction();
        /// <summary>
        /// Renting takes a number of days and the chunk list. CleanupRentedChunksAction, at the
        /// end, lacks the Create prefix but also returns a ProtoAction.
        /// </summary>
        ProtoAction CreateRentChunksAction(int days, List<Vector2i> chunks);

        ProtoAction CreateChangeRentedChunkTitleAction(Vector2i position, string title);
        ProtoAction CreateApplyItemToBlockAction(Vector2i chunkPosition, Vector3i blockPosition);

        /// <summary>
        /// Any IEnumerable&lt;int&gt; is accepted, so a caller can pass an array or a list of ids.
        /// </summary>
        ProtoAction CreateUpdateHotbarAction(IEnumerable<int> hotBar);
        ProtoAction CleanupRentedChunksAction(List<Vector2i> chunkPositons);
    }
}
