/*
 * Base contract for each toolbox window interface in this set; it adds only Initialize to the
 * release and view members.
 */
namespace Planet.Controller.Game.Toolbox.CraftWindow
{
    using Uniject.Interface;

    public interface IToolboxWindowController : IReleasable, IInteractableViewController, IViewController
    {
        void Initialize();
    }
}
