/*
 * Declares the modal base view controller type, which adds nothing to IInteractableViewController.
 */
namespace Planet.Controller
{
    public interface IModalBaseViewController : IInteractableViewController
    {
    }
}
