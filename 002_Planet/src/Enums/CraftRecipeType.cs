/*
 * Two recipe sets, Simple and All; ICraftWindowController.Show takes one.
 */
namespace Planet.Enums
{
    public enum CraftRecipeType
    {
        Simple,
        All,
    }
}
