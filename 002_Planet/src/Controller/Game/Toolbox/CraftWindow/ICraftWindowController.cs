/*
 * Craft window contract: Show opens the window for a CraftRecipeType (Simple or All), and
 * WorkbenchIsOpen is a read-only flag.
 */
namespace Planet.Controller.Game.Toolbox.CraftWindow
{
    using Planet.Enums;
    using Uniject.Interface;

    public interface ICraftWindowController : IReleasable, IToolboxWindowController, IInteractableViewController, IViewController
    {
        bool WorkbenchIsOpen { get; }

        void Show(CraftRecipeType craftRecipeType);

        /// <summary>
        /// enableCraftButton is false when the caller omits it.
        /// </summary>
        void UpdateView(bool enableCraftButton = false);
    }
}
