/*
 * Defines the survival inventory window, which combines the palette toolbox and inventory window
 * contracts, reports button clicks by button type and updates single slots by index.
 */
using System;
using Planet.Enums.View;
using Planet.Game.Toolbox.InventoryWindowView;
using Planet.Model.Map.Item;
using UnityEngine;
using Uniject;

namespace Planet.View.Game.Toolbox.SurvivalInventoryWindowView
{
    public interface ISurvivalInventoryWindowView : ITestableComponent, IPaletteToolboxWindowViewBase, IInventoryWindowView
    {
        event Action<SurvivalInventoryWindowButtonType> ButtonClicked;

        Transform CraftButton { get; }

        /// <summary>
        /// Turns the armor button on or off from one bool.
        /// </summary>
        void EnableArmorButton(bool value);
        void UpdateInventorySlot(int slot, ItemStack itemStack);
    }
}
