/*
 * Generic pooled drop-down row bound to a model of type T, which it passes back in its Clicked
 * event. The longer Initialize overload adds a sprite name and an optional background sprite name
 * that defaults to null.
 */
using System;
using Planet.View.Game.Shared;
using Planet.Tools.Pool;
using UnityEngine;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Shared.DropDown.DropDownItem
{
    public interface IDropDownItem<T> : IRuntimeInstantiatedItem, IReleasable, IPoolable
    {
        event Action<T> Clicked;

        int Height { get; }
        T Model { get; }
        bool Selected { set; }
        /// <summary>
        /// Light and dark colors are settable, while SetLightBackgroundColor takes a bool.
        /// </summary>
        Color LightColor { get; set; }
        Color DarkColor { get; set; }
        void Initialize(ITransform parent, T model, string name);
        void Initialize(ITransform parent, T model, string name, string spriteName, string backgroundSpriteName = null);
        void SetAnchor(Transform target);
        void SetLightBackgroundColor(bool isLight);
        void SetWidth(int width);
    }
}
