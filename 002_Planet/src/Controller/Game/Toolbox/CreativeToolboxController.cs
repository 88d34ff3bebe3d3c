/*
 * A toolbox controller whose only addition to the base toolbox is passing a HUD colour to its
 * hotbar.
 */
using Planet.Controller.Game.Toolbox.Hotbar;
using Planet.Controller.Game.Toolbox.InventoryWindow;
using Planet.Enums;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.Model.Options;
using Planet.View.Game.HUD.Controls;
using Planet.View.Game.Toolbox;
using UnityEngine;
using Uniject;

namespace Planet.Controller.Game.Toolbox
{
    internal class CreativeToolboxController : ToolboxController, ICreativeToolboxController
    {
        public CreativeToolboxController(IToolboxView view, IHotbarController hotbarController,
            IInventoryWindowController inventoryWindowController, IControlsView controlsView)
            : base(view, hotbarController, inventoryWindowController, controlsView)
        {}

        /// <summary>
        /// The colour is forwarded unchanged to the hotbar held by the base class; no other toolbox
        /// part is recoloured here.
        /// </summary>
        public void SetColor(Color hudColor)
        {
            this.HotbarController.SetColor(hudColor);
        }
    }
}
