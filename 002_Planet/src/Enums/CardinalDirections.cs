/*
 * Six directions numbered 0 to 5, with None at 6 outside that range.
 */
namespace Planet.Enums
{
    public enum CardinalDirections
    {
        North = 0,
        South = 1,
        East = 2,
        West = 3,
        Top = 4,
        Bottom = 5,
        None = 6,
    }
}
