/*
 * Craft categories numbered 0 to 4, with None last at 4.
 */
namespace Planet.Enums
{
    public enum CraftGroup
    {
        Block,
        Tool,
        Armor,
        Item,
        None,
    }
}
