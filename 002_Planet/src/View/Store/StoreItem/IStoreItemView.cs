/*
 * Pooled store item view bound to an IStoreItem, which Clicked passes back; purchasedAmount and
 * count default to -1.
 */
using System;
using Planet.Model.Store;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject.Interface;

namespace Planet.View.Store.StoreItem
{
    public interface IStoreItemView : IRuntimeInstantiatedItem, IPoolable
    {
        event Action<IStoreItem> Clicked;

        IStoreItem StoreItem { get; }
        void Initialize(Uniject.ITransform parent, IStoreItem model, int purchasedAmount = -1, int count = -1);
    }
}
