/*
 * Crafting stations: Inventory 0, Workbench 1, Furnace 2.
 */
namespace Planet.Enums
{
    public enum CraftingTool
    {
        Inventory,
        Workbench,
        Furnace
    }
}
