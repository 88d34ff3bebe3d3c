// Stand-in for Unibill (in-app purchases): no store is reachable, so it answers "unpaid": Initialise reports the products it was given, every purchase fails (PurchasingUnavailable) on a later frame, as a store answers.
using System;
using System.Collections.Generic;
using Unibill;
using Unibill.Impl;

public enum UnibillState { SUCCESS, SUCCESS_WITH_ERRORS, CRITICAL_ERROR }

public class PurchasableItem
{
    public PurchasableItem(string id) { Id = id; name = id; }
    public string Id { get; private set; }
    public string name;
    /// <summary>No store answered, so there is no store price: empty and 0.</summary>
    public string localizedPriceString = string.Empty;
    public decimal priceInLocalCurrency;
    /// <summary>Nothing can be bought without a billing platform.</summary>
    public bool AvailableToPurchase { get { return false; } }
    public override string ToString() { return Id; }
}

public static class Unibiller
{
    private static readonly List<PurchasableItem> items = new List<PurchasableItem>();

    public static event Action<UnibillState> onBillerReady;
    public static event Action<PurchaseEvent> onPurchaseCompleteEvent;
    public static event Action<PurchasableItem> onPurchaseDeferred;
    public static event Action<PurchaseFailedEvent> onPurchaseFailed;
    public static event Action<bool> onTransactionsRestored;

    public static bool Initialised { get; private set; }
    public static BillingPlatform BillingPlatform { get { return BillingPlatform.NoBillingPlatformSelected; } }
    public static UnibillError[] Errors { get { return new UnibillError[0]; } }
    public static PurchasableItem[] AllPurchasableItems { get { return items.ToArray(); } }

    /// <summary>Registers the given products (there is no inventory file) and reports ready.</summary>
    public static void Initialise(List<ProductDefinition> runtimeProducts = null)
    {
        items.Clear();
        foreach (var definition in runtimeProducts ?? new List<ProductDefinition>())
            if (!items.Exists(i => i.Id == definition.Id))
                items.Add(new PurchasableItem(definition.Id));
        Initialised = true;
        onBillerReady?.Invoke(UnibillState.SUCCESS);
    }

    /// <summary>There is no billing platform: the purchase fails, reported on the next frame as a store's answer is.</summary>
    public static void initiatePurchase(string productId, string developerPayload = "")
    {
        var item = items.Find(i => i.Id == productId);
        if (item == null)
        {
            UnityEngine.Debug.LogError("Unibill: unknown product " + productId);
            return;
        }
        var failure = new PurchaseFailedEvent(item, PurchaseFailureReason.PurchasingUnavailable, "No billing platform is available");
        if (callbacks == null)
        {
            var go = new UnityEngine.GameObject("UnibillCallbacks");
            UnityEngine.Object.DontDestroyOnLoad(go);
            callbacks = go.AddComponent<UnibillCallbacks>();
        }
        callbacks.pending.Enqueue(() => onPurchaseFailed?.Invoke(failure));
    }

    private static UnibillCallbacks callbacks;
}

/// <summary>Delivers the store's answers in the frame loop, on the frame after the call that asked.</summary>
public class UnibillCallbacks : UnityEngine.MonoBehaviour
{
    internal readonly Queue<Action> pending = new Queue<Action>();

    private void Update()
    {
        for (int n = pending.Count; n > 0; n--)
            pending.Dequeue()();
    }
}

namespace Unibill.Impl
{
    public enum BillingPlatform { GooglePlay, AmazonAppstore, iOS_AppStore, Samsung, Testing, NoBillingPlatformSelected }
}

namespace Unibill
{
    public enum PurchaseType { Consumable, NonConsumable, Subscription }

    public enum PurchaseFailureReason
    {
        PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid,
        UserCancelled, CorruptData, DuplicateTransaction, Unknown
    }

    /// <summary>Initialisation problems; the stand-in reports none.</summary>
    public enum UnibillError { }

    public class ProductDefinition
    {
        public ProductDefinition(string id, PurchaseType type) { Id = id; Type = type; }
        public string Id { get; private set; }
        public PurchaseType Type { get; private set; }
    }

    public class PurchaseEvent
    {
        public PurchaseEvent(PurchasableItem item, string receipt) { PurchasedItem = item; Receipt = receipt; }
        public PurchasableItem PurchasedItem { get; private set; }
        public string Receipt { get; private set; }
    }

    public class PurchaseFailedEvent
    {
        public PurchaseFailedEvent(PurchasableItem item, PurchaseFailureReason reason, string message)
        {
            PurchasedItem = item; Reason = reason; Message = message;
        }
        public PurchasableItem PurchasedItem { get; private set; }
        public PurchaseFailureReason Reason { get; private set; }
        public string Message { get; private set; }
    }
}

namespace UnibillContractAndroid.Lib
{
    /// <summary>Only here so that 002's `using UnibillContractAndroid.Lib;` (Service/Store/IStoreService.cs:5) resolves; the game calls nothing from this namespace.</summary>
    internal static class NamespaceMarker { }
}
