/*
 * Tutorial inventory window: combines the inventory and survival inventory window contracts and
 * adds the craft button's ITransform.
 */
namespace Planet.Controller.Game.Toolbox.InventoryWindow.TutorialInventoryWindow
{
    using Planet.Controller.Game.Toolbox.CraftWindow;
    using Planet.Controller.Game.Toolbox.SurvivalInventoryWindow.SurvivalInventoryWindow;
    using Uniject;
    using Uniject.Interface;

    public interface ITutorialInventoryWindowController : IReleasable, IToolboxWindowController, IInventoryWindowController, ISurvivalInventoryWindowController, IInteractableViewController, IViewController
    {
        ITransform CraftButton { get; }
    }
}
