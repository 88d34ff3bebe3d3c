/*
 * Purchase window for a skin item: Show takes the store item plus the skin pack texture and a
 * texture offset.
 */
using Planet.Model.Store;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.MessageWindow;
using UnityEngine;
using Uniject;

namespace Planet.View.Store.BuyStoreItemWindow
{
    public interface IBuySkinItemWindowView : ITestableComponent, IInteractableView, IOffsettableView, IDialogWindowView, IMessageWindowView
    {
        void Show(IExchangeStoreItem purchaseStoreItem, Texture2D skinPackTexture, Vector2 textureOffset);
    }
}
