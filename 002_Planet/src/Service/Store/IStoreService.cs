/*
 * Declares the store contract. Callers start a coin exchange by id or a purchase by string id and
 * learn the outcome only through the events. The properties expose the item lists, readiness and
 * remove-ads state.
 */
using System;
using System.Collections.Generic;
using Planet.Model.Store;
using protocol;
using UnibillContractAndroid.Lib;

namespace Planet.Service.Store
{
    public interface IStoreService
    {
        event Action<IExchangeStoreItem, ActionError, int> ExchangeFailed;
        event Action<IExchangeStoreItem> ExchangeSuccess;
        event Action<IPurchaseStoreItem> PurchaseCanceled;
        event Action<IPurchaseStoreItem> PurchaseSuccess;
        event Action<UnibillState> Ready;
        event Action<IPurchaseStoreItem, bool> ServerPurchaseFailed;
        event Action<IPurchaseStoreItem> StorePurchaseFailed;
        event Action TransactionRestored;

        bool CoinsStoreReady { get; }
        IExchangeStoreItem DefaultSkinPack { get; }
        List<IExchangeStoreItem> Exchanges { get; }
        List<IPurchaseStoreItem> Purchases { get; }
        bool RemoveAdsExchangeAvailable { get; }
        bool RemoveAdsPurchased { get; }
        bool RemoveAdsWithAnyPurchase { get; }
        bool LastPurchaseSucceeded { get; }
        /// <summary>
        /// amount defaults to 1, so a caller exchanging a single item may leave it out.
        /// </summary>
        void Exchange(int exchangeId, int amount = 1);
        void InitializeExchanges();
        void Purchase(string id);
    }
}
