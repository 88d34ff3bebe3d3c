/*
 * Four sun states, from Sleep at 0 through Set at 3, in declared order.
 */
using System;

namespace Planet.Enums.Environment {
    public enum SunState {
        Sleep,
        Rise,
        Walk,
        Set
    }
}
