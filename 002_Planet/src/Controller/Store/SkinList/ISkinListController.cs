/*
 * Skin list contract with three Show overloads; Closed returns a bool and an IExchangeStoreItem.
 */
namespace Planet.Controller.Store.SkinList
{
    using System;
    using Planet.Model.Store;

    public interface ISkinListController : IInteractableViewController, IViewController
    {
        event Action<bool, IExchangeStoreItem> Closed;

        void Show(IExchangeStoreItem skinPack, bool showMoreCoinsButton);

        /// <summary>
        /// showMoreCoinsButton defaults to true in this overload only.
        /// </summary>
        void Show(bool showMoreCoinsButton = true);

        void Show(IExchangeStoreItem exchangeStoreItem);
    }
}
