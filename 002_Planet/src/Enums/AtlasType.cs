/*
 * Atlas kinds as byte bit flags with one bit each, so they combine with OR; all seven together
 * give 127.
 */
namespace Planet.Enums
{
    using System;

    [Flags]
    public enum AtlasType : byte
    {
        None = 0,
        Opaque = 1,
        Transparent = 2,
        Translucent = 4,
        Water = 8,
        DiagonalWater = 16,
        Lava = 32,
        DiagonalLava = 64
    }
}
