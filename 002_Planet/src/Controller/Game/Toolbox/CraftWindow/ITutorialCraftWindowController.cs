/*
 * Tutorial craft window: exposes the craft button's ITransform, preselects a recipe by item id,
 * and stops the craft-group blink.
 */
namespace Planet.Controller.Game.Toolbox.CraftWindow
{
    using Uniject;
    using Uniject.Interface;

    public interface ITutorialCraftWindowController : IReleasable, ICraftWindowController, IToolboxWindowController, IInteractableViewController, IViewController
    {
        ITransform CraftButton { get; }

        void SetCurrentRecipe(int itemid);

        void StopBlinkCraftGroup();
    }
}
