/*
 * Two moving object kinds, Tile (0) and Entity (1).
 */
namespace Planet.Enums
{
    public enum EnumMovingObjectType
    {
        Tile,
        Entity
    }
}
