/*
 * A drop-down item built from the shared button prefab. Initialize passes "Button" as the base's
 * last argument and then sets both the light and the dark colour to white.
 */
using Planet.Enums.View;
using Planet.View.Shared.DropDown.DropDownItem;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.HUD.TTL.TTLDropDown.TTLDropDownItem
{
    internal class DropDownButton<T> : DropDownItem<T>, IDropDownButton<T> where T : struct
    {
        public DropDownButton([Resource("Prefabs/View/Shared/DropDown/DropDownButton")] TestableGameObject obj) : base(obj)
        {
        }

        public void Initialize(ITransform parent, T model, string name, string spriteName)
        {
            Initialize(parent, model, name, spriteName, "Button");
            LightColor = DarkColor = Color.white;
        }
    }
}
