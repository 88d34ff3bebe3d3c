/*
 * Store screen: it switches store mode, exposes the items container transform, and Update takes a
 * coin count and a nullable flag for the remove-ads label.
 */
using System;
using Planet.Enums.View.Store;
using Planet.Model.Store;
using Uniject;

namespace Planet.View.Store
{
    public interface IStoreView : ITestableComponent, IInteractableView
    {
        event Action StoreTypeChanged;
        ITransform StoreItemsTransform { get; }

        void AnimateLabel(bool enlarge);
        void DisableMoreCoinsButton();
        void SetStoreMode(StoreType storeType);
        void Update(long coins, bool? showRemoveAdsWithAnyPurchaseLabel);
    }

}
