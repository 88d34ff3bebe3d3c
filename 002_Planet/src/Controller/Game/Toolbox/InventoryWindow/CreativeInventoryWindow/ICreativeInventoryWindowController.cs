/*
 * Declares the creative inventory window controller type, which adds nothing to
 * IInventoryWindowController.
 */
namespace Planet.Controller.Game.Toolbox.InventoryWindow.CreativeInventoryWindow
{
    public interface ICreativeInventoryWindowController : IInventoryWindowController
    {
    }
}
