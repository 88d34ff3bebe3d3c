/*
 * Declares the survival player inventory type, which adds nothing to IInventoryPlayer.
 */
namespace Planet.Model.Inventory
{
    public interface IInventorySurvival : IInventoryPlayer
    {
    }
}
