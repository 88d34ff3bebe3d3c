/*
 * Hotbar view bound to the player inventory. Initialize returns an int and Ready reports one.
 * Update has overloads for the whole inventory, for one slot with optional selection, and for a
 * selected tool button, while clicks and long presses on buttons arrive as events.
 */
using System;
using Planet.Model.Inventory;
using Planet.View.Shared.ToolButton;
using Uniject;
using UnityEngine;

namespace Planet.View.Game.HotbarView
{
    public interface IHotbarView : ITestableComponent,
                                   IView
    {
        Rect DeadArea { get; }
        event Action<int> Ready;
        event Action ShowInventoryButtonClicked;
        event Action<IToolButton> ToolButtonClicked;

        /// <summary>
        /// Event is invoked when some IToolButton was pressed long
        /// </summary>
        event Action<IToolButton> ToolButtonLongPress;

        UIWidget Widget { get; }
        Transform InventoryButton { get; }
        void CalculateSize();
        int Initialize( IInventoryPlayer inventory );
        void Reset();
        void SetLeftHandMode( bool isLeftHandMode );
        void Update( IInventoryPlayer inventory, IToolButton selectedToolButton );
        /// <summary>
        /// selectSlot is false when left out.
        /// </summary>
        void Update( IInventoryPlayer inventory, int slot, bool selectSlot = false );
        void Update( IInventoryPlayer inventory );
        void SetParent( Transform leftAnchorTransform, Transform rightAnchorTransform );
        void SetBlockNameVerticalOffset(int verticalOffset);

        void SetColor(Color color);
        void SetOffset(int offset);
    }
}
