/*
 * Pooled player icon that shows a skin texture at an offset; Initialize and SetSkin take the same
 * texture and offset pair. It can be rotated, tinted, animated and blackened, and reports clicks.
 */
using System;
using Planet.View.Game.Shared;
using Planet.Tools.Pool;
using UnityEngine;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Shared.PlayerIcon
{
    public interface IPlayerIcon : IReleasable, ITestableComponent, IPoolable, IRuntimeInstantiatedItem
    {
        event Action Clicked;

        bool Blackened { set; }
        void Initialize(Texture2D texture, Vector2 textureOffset);
        void Rotate(float angle);
        void SetAnimationState(bool state);
        void SetColor(Color color);
        void SetSkin(Texture2D texture, Vector2 textureOffset);
    }
}
