/*
 * Survival inventory window used by the tutorial. Its only addition is the view's craft button,
 * exposed as an engine-independent transform so tutorial steps can point at it.
 */
using Uniject;
using Uniject.Impl;
using Planet.Controller.Game.Toolbox.SurvivalInventoryWindow.SurvivalInventoryWindow;
using Planet.Model.Inventory;
using Planet.Tools.Extensions;
using Planet.View;
using Planet.View.Game.Toolbox.SurvivalInventoryWindowView;
using Planet.Controller.Shared.AdsTools;

namespace Planet.Controller.Game.Toolbox.InventoryWindow.TutorialInventoryWindow
{
    /// <summary>
    /// Controller controlling the inventory.
    /// </summary>
    public class TutorialInventoryWindowController : SurvivalInventoryWindowController, ITutorialInventoryWindowController
    {
        private readonly ISurvivalInventoryWindowView _view;

        public TutorialInventoryWindowController(IViewStack viewStack, ISurvivalInventoryWindowView view, IInventorySurvival inventory, IAdsToolsController adsToolsController)
            : base(viewStack, view, inventory, adsToolsController)
        {
            _view = view;
        }

        public ITransform CraftButton
        {
            // A new UnityTransform wrapper is created on each read, so two reads return distinct
            // wrapper objects around the same game object.
            get { return new UnityTransform(_view.CraftButton.gameObject); }
        }
    }
}
