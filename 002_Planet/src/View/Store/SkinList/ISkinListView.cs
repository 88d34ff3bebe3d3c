/*
 * Skin list screen: Update takes coins, the skin pack, its list items and the current skin id,
 * with an optional reset. Drop-down rows come in through SetDropDownListItems and report their
 * item through DropDownItemClicked, while the buy and more-coins buttons raise their own events.
 */
using System;
using System.Collections.Generic;
using Planet.Model.Store;
using Planet.View.Shared.DropDown.DropDownItem;
using Planet.View.Store.SkinList.SkinListItem;
using Uniject;

namespace Planet.View.Store.SkinList
{
    public interface ISkinListView : ITestableComponent, IInteractableView
    {
        event Action BuySkinPackButtonClicked;
        event Action MoreCoinsButtonClicked;
        event Action<IExchangeStoreItem> DropDownItemClicked;

        ITransform DropDownTransform { get; }
        ITransform ItemsTransform { get; }

        void DisableMoreCoinsButton();
        /// <summary>
        /// The state defaults to true, so a call with no argument turns registration mode on.
        /// </summary>
        void EnableRegistrationMode(bool state = true);
        void SetBackButtonLabelText(string text);
        void SetDropDownListItems(List<IDropDownItem<IExchangeStoreItem>> list);
        void SetSelectedItem(ISkinListItem exchangeStoreItem);

        void Update(long coins, IExchangeStoreItem skinPack, List<ISkinListItem> skinListItems, int currentSkinId, bool reset = false);
    }
}
