/*
 * Relays tool-button clicks and long presses from an inventory window view to the controller's own
 * public events, so owners subscribe to the controller instead of the view. Slot selection is
 * forwarded the other way, to the view. Subclasses supply the slots the view shows. The view is
 * kept here as the richer inventory view type, while the base class holds the same object as an
 * interactable view.
 */
using System;
using Planet.Model.Inventory;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.View;
using Planet.Controller.Game.Toolbox.CraftWindow;
using Planet.View.Game.Toolbox;
using Planet.View.Shared.ToolButton;
using Planet.Game.Toolbox.InventoryWindowView;
using Planet.Controller.Shared.AdsTools;

namespace Planet.Controller.Game.Toolbox.InventoryWindow
{
    /// <summary>
    /// Controller for the View that shows the player inventory so the player can edit the assigned shortcuts in the hotbar.
    /// </summary>
    public abstract class InventoryWindowController : ToolboxWindowController, IInventoryWindowController
    {
        private readonly IInventoryWindowView _view;

        protected InventoryWindowController(IViewStack viewStack, IInventoryWindowView view, IAdsToolsController adsToolsController)
            : base(view, viewStack, adsToolsController)
        {
            _view = view;
            // Both handlers are attached once, in the constructor. The view's events reach
            // subscribers only through the virtual On... methods, so an override that skips the
            // base call stops the relay for that event.
            _view.ToolButtonClicked += ViewOnToolButtonClicked;
            _view.ToolButtonLongPressed += ViewOnToolButtonLongPressed;
        }

        public event Action<IToolButton> ToolButtonClicked;

        public event Action<IToolButton> ToolButtonLongPressed;


        private void ViewOnToolButtonLongPressed(IToolButton toolButton)
        {
            OnToolButtonLongPressed(toolButton);
        }

        public void SelectSlot(int slot)
        {
            _view.SelectSlot(slot);
        }

        protected virtual void OnToolButtonLongPressed(IToolButton obj)
        {
            // The delegate is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            var handler = ToolButtonLongPressed;
            if (handler != null)
            {
                handler(obj);
            }
        }

        public override IView View
        {
            get { return _view; }
        }


        protected virtual void OnToolButtonClicked(IToolButton toolButton)
        {
            var handler = ToolButtonClicked;
            if (handler != null)
            {
                handler(toolButton);
            }
        }

        private void ViewOnToolButtonClicked(IToolButton toolButton)
        {
            OnToolButtonClicked(toolButton);
        }
    }
}
