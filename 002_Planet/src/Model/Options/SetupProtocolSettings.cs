/*
 * Holds the gameplay and network limits that the server sends in a pProtocolSettings message. The
 * constructor fixes MaxSpeed and the base dig time, and every other value stays at its default
 * until Init copies the message in. Init converts second-based timeouts to TimeSpan ticks, uses
 * local defaults for zero distances, fits the player's chunklet look radius to the subscription
 * limit and sets the chunk height. Initialized is raised last, so its handlers see every value
 * already assigned.
 */
using System;
using System.Collections.Generic;

using Planet.Model.Map;
using Planet.Service.Options;

using protocol;

using UnityEngine;

namespace Planet.Model.Options
{
    public class SetupProtocolSettings : ISetupProtocolSettings
    {
        private readonly IOptionsService _optionsService;
        private int _minTimeBetweenMoveAction;
        private readonly float _baseDigTime;

        public SetupProtocolSettings(IOptionsService optionsService)
        {
            MaxSpeed = new Vector3(6.0f, 30.0f, 6.0f);
            _optionsService = optionsService;
            _baseDigTime = 2.2f;
        }

        public event Action Initialized;

        public string FacebookAppId { get; private set; }
        public float BaseDigTime { get { return _baseDigTime; } }
        public float InteractionDistance { get { return MaxPutBlockDistance; } }
        public int ChatMessageMaxLength { get; private set; }
        public long PingIntervalInTicks { get; private set; }
        public long KeepAliveTimeoutInTicks { get; private set; }
        public int MinNicknameLength { get; private set; }
        public int MaxNicknameLength { get; private set; }
        public Vector3 MaxSpeed { get; private set; }
        public int MaxSubscribedChunk { get; private set; }
        public long MaxIdleTimeInTicks { get; private set; }
        public float MinTimeBetweenMoveActionInSeconds { get; private set; }
        public float MaxHitDistance { get; private set; }
        public float MaxPutBlockDistance { get; private set; }
        public float PickUpRadius { get; private set; }
        public float SafeHeightToFall { get; private set; }
        /// <summary>
        /// Setting the millisecond value also refreshes MinTimeBetweenMoveActionInSeconds (250
        /// becomes 0.25), so the two never disagree.
        /// </summary>
        public int MinTimeBetweenMoveAction
        {
            get { return _minTimeBetweenMoveAction; }
            private set
            {
                _minTimeBetweenMoveAction = value;
                MinTimeBetweenMoveActionInSeconds = _minTimeBetweenMoveAction * 0.001f;
            }
        }
        public long ChunkRentPrice { get; private set; }
        /// <summary>
        /// Purchases and Exchanges hold the server's list references. UpdateProducts can replace
        /// Purchases later without raising Initialized again.
        /// </summary>
        public List<pProduct> Purchases { get; set; }
        public long PurchaseValidationRetryInterval { get; set; }
        public List<pExchange> Exchanges { get; set; }
        public bool RemoveAdsWithAnyPurchase { get; private set; }
        public List<int> ValidBlockTypes { get; private set; }
        public void Init(pProtocolSettings protocolSettings)
        {
            ChatMessageMaxLength = protocolSettings.max_chat_message_length;
            // One second is 10,000,000 ticks, so a 30-second timeout becomes 300,000,000 ticks.
            KeepAliveTimeoutInTicks = protocolSettings.keep_alive_timeout_in_sec * TimeSpan.TicksPerSecond;
            PingIntervalInTicks = protocolSettings.ping_interval_in_sec * TimeSpan.TicksPerSecond;
            MinNicknameLength = protocolSettings.min_nickname_length;
            MaxNicknameLength = protocolSettings.max_nickname_length;
            MaxSubscribedChunk = protocolSettings.max_subscribed_chunks;
            MinTimeBetweenMoveAction = protocolSettings.min_time_between_move_actions_in_millis;
            MaxIdleTimeInTicks = protocolSettings.idle_timeout_in_sec * TimeSpan.TicksPerSecond;
            // The server bound is the largest r with (2r+1)² not above MaxSubscribedChunk: for 81,
            // that is (9 - 1) / 2 = 4. The current option is capped by that bound, then passed
            // through MathU.Clamp with bounds 2 and MaxChunkletRadius, and the result is written
            // back into the options.
            _optionsService.SetChunkletLookRadius(MathU.Clamp(MathU.Min(_optionsService.Options.ChunkletLookRadius, ((int)MathU.Sqrt(MaxSubscribedChunk) - 1) / 2), 2, _optionsService.Options.MaxChunkletRadius));
            // A zero from the server counts as unset. Hit distance then falls back to 3, block
            // placement distance to 10 (which InteractionDistance also returns), pick-up radius to
            // 2 and safe fall height to 3.
            MaxHitDistance = MathU.Approximately(protocolSettings.max_hit_distance, 0) ? 3.0f : protocolSettings.max_hit_distance;
            MaxPutBlockDistance = MathU.Approximately(protocolSettings.max_put_block_distance, 0) ? 10.0f : protocolSettings.max_put_block_distance;
            PickUpRadius = MathU.Approximately(protocolSettings.pick_up_radius, 0) ? 2.0f : protocolSettings.pick_up_radius;
            SafeHeightToFall = MathU.Approximately(protocolSettings.safe_height_to_fall, 0) ? 3.0f : protocolSettings.safe_height_to_fall;
            FacebookAppId = protocolSettings.facebook_app_id;
            Purchases = protocolSettings.products;
            Exchanges = protocolSettings.exchanges;
            PurchaseValidationRetryInterval = protocolSettings.purchase_retry_interval;
            RemoveAdsWithAnyPurchase = protocolSettings.purchase_removes_ads;
            ChunkRentPrice = protocolSettings.daily_chunk_rent_price;
            ValidBlockTypes = protocolSettings.valid_block_types;
            ConnectToFacebookBonus = protocolSettings.connect_to_facebook_bonus;
            int chunkHeight = protocolSettings.chunk_height;
            // The chunk height is stored on Chunk and is set before Initialized fires, so
            // listeners already see the server's height.
            Chunk.InitHeight(chunkHeight);
            OnInitialized();
        }

        public void UpdateProducts(List<pProduct> pProducts)
        {
            Purchases = pProducts;
        }

        private void OnInitialized()
        {
            var handler = Initialized;
            if (handler != null)
                handler();
        }

        public long ConnectToFacebookBonus { get; private set; }
    }
}
