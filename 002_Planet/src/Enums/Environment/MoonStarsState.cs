/*
 * Four moon-and-stars states, numbered 0 to 3 in declared order.
 */
using System;

namespace Planet.Enums.Environment {
    public enum MoonStarsState {
        WaitDay,
        Appear,
        Show,
        Disappear
    }
}
