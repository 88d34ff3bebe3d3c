/*
 * Inventory tool button contract. Initialize binds it to a parent, name, inventory slot and atlas,
 * with an optional count, alpha, scroll view and pressed-event flag, and Reinitialize or Update
 * refresh it later. It raises click, long-press and pressed events, the last with a float.
 */
using System;
using Planet.Enums;
using Planet.Model.Atlas;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using UnityEngine;
using Uniject;

namespace Planet.View.Shared.ToolButton
{
    public interface IToolButton : ITestableComponent
    {
        event Action<IToolButton> Clicked;
        event Action<IToolButton> LongPress;
        event Action<IToolButton, float> Pressed;
        int Index { get; }
        ItemStack ItemStack { get; }
        Vector2 Scale { get; set; }
        bool Selected { get; set; }
        Transform BackgroundsTransform { get; }
        void Blink();
        void Clear();
        void DisableBackground();
        void Initialize(ITransform parent, string name, InventorySlot inventorySlot, IAtlas atlas, byte count = 0, float alpha = 1f, UIScrollView uiScrollView = null, bool processPressedEvent = false);
        /// <summary>
        /// This overload also sets count and alpha, with alpha defaulting to 1.
        /// </summary>
        void Reinitialize(ItemStack itemStack, byte count, float alpha = 1f);
        void Reinitialize(ItemStack itemStack);
        /// <summary>
        /// Count can be set from an int or from a string.
        /// </summary>
        void SetCount(int value);
        void SetCount(string value);
        void SetIndex(int index);
        void Update(string name, InventorySlot inventorySlot, byte count, float alpha, bool processingPressedEvent);
        void SetColor(Color hudColor);
    }
}
