/*
 * Top-level toolbox contract: Initialize with the player inventory, then Show and Close the
 * windows, and follow WindowStateChanged for a bool state. Many members mirror IHotbarController,
 * including DeadArea, SetOffset, SetBlockNameVerticalOffset and SetLeftHandMode, and UpdateHotBar
 * has the same slot and selectSlot signature.
 */
namespace Planet.Controller.Game.Toolbox
{
    using System;
    using Planet.Model.Inventory;
    using Planet.View.Shared.ToolButton;
    using UnityEngine;
    using Uniject.Interface;

    public interface IToolboxController : IReleasable
    {
        event Action<IToolButton> InventoryToolButtonClicked;

        /// <summary>
        /// Carries no value, unlike IHotbarController.Ready.
        /// </summary>
        event Action Ready;

        event Action<bool> WindowStateChanged;

        Rect DeadArea { get; }

        int HotbarSize { get; }

        void BlockInventoryShow(bool value);

        void CalculateHotbarSize();

        void Close();

        void Initialize(IInventoryPlayer inventory);

        void Reset();

        void SetBlockNameVerticalOffset(int verticalOffset);

        void SetLeftHandMode(bool isLeftHandedMode);

        /// <summary>
        /// Takes a single float scale, while ITouchInputController.SetScale takes separate button
        /// and joystick scales.
        /// </summary>
        void SetScale(float scale);

        void Show();

        void UpdateHotBar(int slot, bool selectSlot = false);

        void SetOffset(int offset);
    }
}
