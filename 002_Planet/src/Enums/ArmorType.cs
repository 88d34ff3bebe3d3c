/*
 * Four armor kinds stored as a byte and numbered 0 to 3.
 */
namespace Planet.Enums
{
    public enum ArmorType : byte
    {
        Helmet = 0,
        ChestPlate = 1,
        Leggins = 2,
        Boots = 3,
    }
}
