/*
 * Environment kinds numbered 0 to 4 by declared order, so Unknown is 4.
 */
using System;

namespace Planet.Enums.Environment {
    public enum EnvironmentType {
        Air,
        Water,
        Lava,
        Portal,
        Unknown
    }
}
