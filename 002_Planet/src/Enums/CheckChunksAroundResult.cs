/*
 * Three possible results, numbered implicitly 0 to 2 in declared order.
 */
namespace Planet.Enums
{
    public enum CheckChunksAroundResult
    {
        Surrounded,
        SurroundedWithStubs,
        NotSurrounded,
    }
}
