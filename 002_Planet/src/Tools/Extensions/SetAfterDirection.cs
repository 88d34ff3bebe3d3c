/*
 * Four side values, Bottom, Top, Left and Right, numbered 0 to 3 in declared order.
 */
namespace Planet.Tools.Extensions
{
    public enum SetAfterDirection
    {
        Bottom,
        Top,
        Left,
        Right,
    }
}
