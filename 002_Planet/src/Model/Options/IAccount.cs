/*
 * Contract for the player's account state. Init fills it from a pUserAccountInfo and a session
 * secret, UpdateInfo takes a later info message, and ClearSession clears the session. Observers
 * listen to Updated, and ChunkExpiring carries the same arguments as IRentedChunk.Expiring.
 */
using System;
using System.Collections.Generic;
using protocol;

namespace Planet.Model.Options
{
    public interface IAccount
    {
        event Action<IRentedChunk, bool> ChunkExpiring;

        event Action Updated;

        long BonusTimeLeft { get; }
        long Coins { get; }

        List<pExchangedItem> ExchangedItems { get; set; }
        bool IsLoggedIn { get; }
        bool MapJoined { get; set; }
        long PlayerId { get; }
        string PlayerName { get; set; }
        List<IRentedChunk> RentedChunks { get; }
        long SessionSecret { get; }
        int Skin { get; set; }
        bool HasExpiredChunks { get; }
        bool HasChunksExpiringSoon { get; }
        void ClearSession();
        void Init(pUserAccountInfo userAccountInfo, long sessionSecret);
        void UpdateInfo(pUserAccountInfo userAccountInfo);
    }
}
