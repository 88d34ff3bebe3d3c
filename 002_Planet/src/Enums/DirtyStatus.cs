/*
 * Four states numbered 0 to 3 in declared order, with None first.
 */
namespace Planet.Enums
{
    public enum DirtyStatus
    {
        None,
        PriorityDirty,
        Dirty,
        LightDirty
    }
}
