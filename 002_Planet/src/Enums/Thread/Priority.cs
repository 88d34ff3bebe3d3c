/*
 * Explicit priorities: MainThread is -1, RunAlways is 0, then Highest 1 through BelowNormal 4.
 */
namespace Planet.Enums.Thread {
    public enum Priority {
        MainThread = -1,
        RunAlways = 0,
        Highest = 1 ,
        High = 2,
        Normal = 3,
        BelowNormal = 4
    }
}
