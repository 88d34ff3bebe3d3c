/*
 * Survival toolbox used by the tutorial. It exposes the transforms of the hotbar inventory button,
 * the inventory window's craft button and the craft window's craft button so tutorial steps can
 * reference them. It forwards armor-button enabling, recipe forcing and blink stopping to the
 * tutorial window controllers. ToolboxShowing is raised after an inventory-window button has
 * opened its window.
 */
using System;
using Uniject;
using Planet.Enums.View;
using Planet.Controller.Game.Toolbox.ArmorWindow;
using Planet.Controller.Game.Toolbox.ChestWindow;
using Planet.Controller.Game.Toolbox.CraftWindow;
using Planet.Controller.Game.Toolbox.FurnaceWindow;
using Planet.Controller.Game.Toolbox.Hotbar;
using Planet.Controller.Game.Toolbox.InventoryWindow;
using Planet.Controller.Game.Toolbox.InventoryWindow.TutorialInventoryWindow;
using Planet.Controller.Game.Toolbox.SurvivalInventoryWindow.SurvivalInventoryWindow;
using Planet.Tools;
using Planet.View.Game.HUD.Controls;
using Planet.View.Game.Toolbox;

namespace Planet.Controller.Game.Toolbox
{
    public class TutorialToolboxController : SurvivalToolboxController, ITutorialToolboxController
    {
        private readonly ITutorialInventoryWindowController _inventoryWindowController;
        private readonly ITutorialCraftWindowController _craftWindowController;

		/// <summary>
		/// The parameter order differs from the base constructor: controlsView comes fourth here
		/// and is passed last to the base.
		/// </summary>
		public TutorialToolboxController(IToolboxView view, IHotbarController hotbarController, IInventoryWindowController inventoryWindowController, 
                                         IControlsView controlsView,
                                         ITutorialCraftWindowController craftWindowController, 
                                         IArmorWindowController armorWindowController, 
                                         IFurnaceWindowController furnaceWindowController,
                                         IChestWindowController chestWindowController)
            : base(view, hotbarController, inventoryWindowController, craftWindowController, armorWindowController, furnaceWindowController, chestWindowController, controlsView)
        {
            // The cast requires a tutorial inventory window controller, or it throws
            // InvalidCastException. The base constructor has already cast the same object to the
            // survival interface.
            _inventoryWindowController = (ITutorialInventoryWindowController)inventoryWindowController;
            // This typed reference is readonly and separate from the base field, so the base
            // Release clearing its craft controller does not affect it.
            _craftWindowController = craftWindowController;
        }

        public event Action<SurvivalInventoryWindowButtonType> ToolboxShowing;

        /// <summary>
        /// Closes inventory.
        /// </summary>
        public void CloseInventory()
        {
            // The inventory window's Close is called only when the flag is set, but
            // OnWindowShown(false) always runs. WindowStateChanged(false) is therefore raised even
            // when nothing was open, and any open sub-windows are hidden first.
            if (WindowIsShowing)
            {
                InventoryWindowController.Close();
            }
            OnWindowShown(false);
        }

        /// <summary>
        /// Stops blinking craft group icon.
        /// </summary>
        public void StopBlinkCraftGroup()
        {
            _craftWindowController.StopBlinkCraftGroup();
        }

        protected override void InventoryWindowControllerOnButtonClicked(SurvivalInventoryWindowButtonType buttonType)
        {
            // The base hides the inventory window and opens the chosen window first, so
            // ToolboxShowing subscribers see it already open. An unknown button type throws before
            // the event is raised.
            base.InventoryWindowControllerOnButtonClicked(buttonType);
            if (ToolboxShowing != null) ToolboxShowing(buttonType);
        }

        public ITransform CraftButtonInCraftWindow
        {
            get { return _craftWindowController.CraftButton; }
        }

        /// <summary>
        /// Force Craft type for Player Controller as current one to make tutorial right, blocks "bad cases" with previous items.
        /// </summary>
        /// <param name="itemid"></param>
        public void SetCurrentRecipeId(int itemid)
        {
            _craftWindowController.SetCurrentRecipe(itemid);
        }

        public ITransform InventoryButton
        {
            get
            {
                return HotbarController.InventoryButton;
            }
        }

        public ITransform CraftButton
        {
            get
            {
                return _inventoryWindowController.CraftButton;
            }
        }

        public void EnableArmorButton(bool value)
        {
            _inventoryWindowController.EnableArmorButton(value);
        }

        /// <summary>
        /// Stops blinking of hot button.
        /// </summary>
        public void StopBlinking()
        {
            // Makes the same call as StopBlinkCraftGroup.
            _craftWindowController.StopBlinkCraftGroup();
        }
    }
}
