/*
 * Holds limits and settings filled from a pProtocolSettings message by Init, with an Initialized
 * event for listeners. UpdateProducts takes a new product list.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;

namespace Planet.Model.Options
{
    public interface ISetupProtocolSettings
    {
        event Action Initialized;

        int ChatMessageMaxLength { get; }
        /// <summary>
        /// Intervals here are longs in ticks, except the move interval, which comes both as a float
        /// in seconds and as an int.
        /// </summary>
        long PingIntervalInTicks { get; }

        long KeepAliveTimeoutInTicks { get; }
        int MinNicknameLength { get; }
        int MaxNicknameLength { get; }

        int MaxSubscribedChunk { get; }

        long MaxIdleTimeInTicks { get; }
        float MinTimeBetweenMoveActionInSeconds { get; }
	    int MinTimeBetweenMoveAction { get; }
        /// <summary>
        /// MaxSpeed is a Vector3, so each axis has its own limit.
        /// </summary>
        Vector3 MaxSpeed { get; }
        float BaseDigTime { get; }
        float InteractionDistance { get; }
        float MaxHitDistance { get; }
        float MaxPutBlockDistance { get; }
        float PickUpRadius { get; }
        float SafeHeightToFall { get; }
        string FacebookAppId { get; }
        /// <summary>
        /// Purchases, Exchanges and the retry interval have setters, unlike the other members, so
        /// they can change after Init.
        /// </summary>
        List<pProduct> Purchases { get; set; }
        List<pExchange> Exchanges { get; set; }
        long PurchaseValidationRetryInterval { get; set; }
        bool RemoveAdsWithAnyPurchase { get; }
        long ChunkRentPrice { get; }
        List<int> ValidBlockTypes { get; }

        void Init(pProtocolSettings protocolSettings);
        void UpdateProducts(List<pProduct> pProducts);
        long ConnectToFacebookBonus { get; }
    }
}
