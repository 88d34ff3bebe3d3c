/*
 * Hotbar controller contract: Initialize binds it to the player's IInventoryPlayer, and Ready and
 * the button events report user actions. The layout members (CalculateSize, SetParent, SetOffset,
 * SetLeftHandMode, HotbarWidth, DeadArea) place it on screen.
 */
namespace Planet.Controller.Game.Toolbox.Hotbar
{
    using System;
    using Planet.Model.Inventory;
    using Planet.View.Shared.ToolButton;
    using UnityEngine;
    using Uniject;
    using Uniject.Interface;

    public interface IHotbarController : IReleasable, IViewController
    {
        /// <summary>
        /// Unlike IToolboxController.Ready, this Ready carries an int.
        /// </summary>
        event Action<int> Ready;

        event Action ShowInventoryButtonClicked;

        event Action<IToolButton> ToolButtonClicked;

        event Action<IToolButton> ToolButtonLongPress;

        /// <summary>
        /// A UnityEngine Rect, the same type that ITouchInputController.SetDeadAreas accepts in a
        /// list.
        /// </summary>
        Rect DeadArea { get; }

        int HotbarWidth { get; }

        ITransform InventoryButton { get; }

        void CalculateSize();

        void Initialize(IInventoryPlayer inventory);

        void Reset();

        void SetColor(Color hudColor);

        void SetLeftHandMode(bool isLeftHandMode);

        /// <summary>
        /// Takes two anchors, one for the left side and one for the right.
        /// </summary>
        void SetParent(Transform leftAnchorTransform, Transform rightAnchorTransform);

        void Update(IToolButton toolButton);

        /// <summary>
        /// This overload targets a single slot, and selectSlot (false by default) also selects it;
        /// the overload at 135 takes no slot.
        /// </summary>
        void UpdateHotbar(int slot, bool selectSlot = false);

        void SetBlockNameVerticalOffset(int verticalOffset);

        void UpdateHotbar();

        void SetOffset(int offset);
    }
}
