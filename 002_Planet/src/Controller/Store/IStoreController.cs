/*
 * Store screen contract with four Show overloads, by store type, exchange item, cost and exchange
 * type. All except the cost overload take an optional teleport scroll count that defaults to 0,
 * and Update takes that count on its own. Closed reports a StoreControllerActionType.
 */
namespace Planet.Controller.Store
{
    using System;

    using Planet.Enums.Store;
    using Planet.Enums.View;
    using Planet.Enums.View.Store;
    using Planet.Model.Store;

    using Uniject.Interface;

    public interface IStoreController : IReleasable, IInteractableViewController, IViewController
    {
        event Action<StoreControllerActionType> Closed;

        /// <summary>
        /// The default store type is Purchase, the coin packs.
        /// </summary>
        void Show(StoreType storeType = StoreType.Purchase, int teleportScrollCount = 0);

        void Show(IExchangeStoreItem exchange, int teleportScrollCount = 0);

        /// <summary>
        /// The only overload without a teleport scroll count; it takes a long cost.
        /// </summary>
        void Show(long cost);

        void Show(ClientExchangeType exchangeType, int teleportScrollCount = 0);

        void Update(int teleportScrollCount);
    }
}
