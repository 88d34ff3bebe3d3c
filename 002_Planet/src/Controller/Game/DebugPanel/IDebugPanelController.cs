/*
 * Declares the debug panel controller type, adding no members to IViewController.
 */
namespace Planet.Controller.Game.DebugPanel
{
    public interface IDebugPanelController : IViewController
    {
    }
}
