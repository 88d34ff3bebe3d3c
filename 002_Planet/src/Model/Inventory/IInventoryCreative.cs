/*
 * Declares the creative player inventory type, which adds nothing to IInventoryPlayer.
 */
namespace Planet.Model.Inventory
{
    public interface IInventoryCreative : IInventoryPlayer
    {
    }
}
