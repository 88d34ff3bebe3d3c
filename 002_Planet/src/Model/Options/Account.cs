/*
 * Holds the signed-in player's account state. Init stores the session secret, then fills the rest
 * through UpdateInfo, which can also be called alone to refresh it. Each update rebuilds the
 * rented chunk list and raises Updated on the calling thread. Each chunk's Expiring callback is
 * passed to the main thread before ChunkExpiring is raised.
 */
using System;
using System.Collections.Generic;
using Planet.Controller;
using Planet.Enums.Thread;
using Planet.Tools;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Options
{
    public class Account : IAccount
    {
        /// <summary>
        /// Raised from a main-thread task with the chunk and the flag its Expiring event gave.
        /// </summary>
        public event Action<IRentedChunk, bool> ChunkExpiring;
        public event Action Updated;

        private readonly IThreadController _threadController;
        /// <summary>
        /// Upper bound for HasChunksExpiringSoon: a chunk with more than zero but less than one day
        /// left counts as expiring soon.
        /// </summary>
        private readonly TimeSpan _maxTimeForChunkWillExpireMessage = TimeSpan.FromDays(1);

        public Account(IThreadController threadController)
        {
            _threadController = threadController;
            RentedChunks = new List<IRentedChunk>();
        }

        public long BonusTimeLeft { get; private set; }
        public long Coins { get; private set; }
        public List<pExchangedItem> ExchangedItems { get; set; }
        /// <summary>
        /// True while SessionSecret is non-zero; ClearSession sets it to zero, and Init sets it
        /// from the server value.
        /// </summary>
        public bool IsLoggedIn => SessionSecret != 0;
        public bool MapJoined { get; set; }
        public long PlayerId { get; private set; }
        public string PlayerName { get; set; }
        public List<IRentedChunk> RentedChunks { get; private set; }
        public long SessionSecret { get; private set; }
        public int Skin { get; set; }

        public bool HasExpiredChunks
        {
            get
            {
                for (int i = 0; i < RentedChunks.Count; i++)
                {
                    if (RentedChunks[i].TimeLeft <= TimeSpan.Zero)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// For example, 23 hours left counts, but exactly 24 hours does not because the bound is
        /// strict. Zero or less counts only for HasExpiredChunks.
        /// </summary>
        public bool HasChunksExpiringSoon
        {
            get
            {
                for (int i = 0; i < RentedChunks.Count; i++)
                {
                    if (RentedChunks[i].TimeLeft > TimeSpan.Zero && RentedChunks[i].TimeLeft < _maxTimeForChunkWillExpireMessage)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public void ClearSession()
        {
            SessionSecret = 0;
        }

        public void Init(pUserAccountInfo userAccountInfo, long sessionSecret)
        {
            // SessionSecret is set before UpdateInfo so that Updated handlers already see
            // IsLoggedIn for the new session.
            SessionSecret = sessionSecret;
            Logger.LogToReport(Logger.LogComponents.Network, "User was logged in.");
            UpdateInfo(userAccountInfo);
        }

        public void UpdateInfo(pUserAccountInfo userAccountInfo)
        {
            PlayerId = userAccountInfo.user_id;
            Coins = userAccountInfo.coins;
            ExchangedItems = userAccountInfo.exchanged_items;
            Skin = userAccountInfo.skin;
            PlayerName = userAccountInfo.nickname;
            BonusTimeLeft = userAccountInfo.regular_bonus_time_left;

            // The list is cleared and rebuilt from the server data on each update. Chunks the
            // server no longer reports disappear, and repeated updates add no duplicates.
            RentedChunks.Clear();
            foreach (var pRentedChunk in userAccountInfo.rented_chunks)
            {
                Logger.Log(Logger.LogComponents.Options,
                    "title: " + pRentedChunk.title + "; " + new Vector2i(pRentedChunk.position.x, pRentedChunk.position.z) + 
                    "; timeleft: " + pRentedChunk.rent_time_left);
                var rentedChunk = new RentedChunk(new Vector2i(pRentedChunk.position.x, pRentedChunk.position.z), pRentedChunk.rent_time_left, pRentedChunk.title);
                rentedChunk.Expiring += ChunkOnExpiring;
                RentedChunks.Add(rentedChunk);
            }

            Logger.LogToReport(Logger.LogComponents.Network,
                "Update account info: [player_id: " + PlayerId +
                ", player_name: " + PlayerName +
                ", skin: " + Skin +
                ", Coins: " + Coins + "]");

            OnUpdated();
        }

        private void ChunkOnExpiring(IRentedChunk rentedChunk, bool expired)
        {
            // Subscribers are not called directly; the call is handed to AddTaskToMainThread and
            // runs when that task runs.
            _threadController.AddTaskToMainThread(() => OnChunkExpiring(rentedChunk, expired), false, TaskType.Default);
        }

        private void OnChunkExpiring(IRentedChunk rentedChunk, bool expired)
        {
            // Copying the delegate first means that an unsubscribe between the null check and the
            // call cannot cause a NullReferenceException.
            var handler = ChunkExpiring;
            if (handler != null) handler(rentedChunk, expired);
        }

        private void OnUpdated()
        {
            var handler = Updated;
            if (handler != null) handler();
        }
    }
}
