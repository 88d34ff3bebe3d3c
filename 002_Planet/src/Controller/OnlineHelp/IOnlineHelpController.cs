/*
 * Declares the online help controller type, combining IInteractableViewController and
 * IViewController with nothing added.
 */
namespace Planet.Controller.OnlineHelp
{
    public interface IOnlineHelpController : IInteractableViewController, IViewController
    {
    }
}
