/*
 * Skin icon built on IPlayerIcon, internal by default; it declares a Clicked event carrying a
 * SkinPlayerIcon beside the inherited parameterless one, and Initialize binds a Skin, drag camera
 * and parent.
 */
using System;
using Planet.Enums;
using Planet.View.Game.Shared;
using Planet.Tools.Pool;
using UnityEngine;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Shared.PlayerIcon.SkinPlayerIcon
{
    interface ISkinPlayerIcon : IPlayerIcon, IRuntimeInstantiatedItem, IReleasable, ITestableComponent, IPoolable
    {
        event Action<SkinPlayerIcon> Clicked;

        bool Selected { get; set; }
        Skin Skin { get; }
        void Initialize(Skin skin, UIDraggableCamera cam, ITransform parent);
    }
}
