/*
 * Block shape kinds, numbered implicitly from Cube 0 to Stairs 2.
 */
namespace Planet.Enums
{
    public enum BlockType
    {
        Cube,
        Flat,
        Stairs,
    }
}
