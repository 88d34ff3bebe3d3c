/*
 * Skin list entry built on the player icon: Initialize binds a parent, skin pack texture, offset
 * and store model, and it exposes purchased and selected flags and a width.
 */
using Planet.Model.Store;
using Planet.View.Game.Shared;
using Planet.View.Shared.PlayerIcon;
using Uniject;
using UnityEngine;
using Vector2 = UnityEngine.Vector2;

namespace Planet.View.Store.SkinList.SkinListItem
{
    public interface ISkinListItem : IPlayerIcon, IRuntimeInstantiatedItem
    {
        IExchangeStoreItem Model { get; }
        bool Purchased { get; set; }
        bool Selected { get; set; }
        int Width { get; }
        void Initialize(ITransform parent, Texture2D skinPackTexture, Vector2 offset, IExchangeStoreItem model);
    }
}
