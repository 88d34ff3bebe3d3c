/*
 * Tile entity kinds: Workbench 0, Chest 1 and Furnace 2.
 */
namespace Planet.Enums {
    public enum TileEntityType {
        Workbench,
        Chest,
        Furnace
    }
}
