/*
 * Three parallel enums that describe cube faces in the same order: an index, a single-bit mask and
 * a mask with one bit cleared.
 */
namespace Planet.Enums
{
    using System;

    public enum CubeFace
    {
        Front,

        Back,

        Right,

        Left,

        Top,

        Bottom,
    }

    /// <summary>
    /// Each bit is 1 shifted left by the matching CubeFace index; for example Top (4) maps to 0x10.
    /// </summary>
    [Flags]
    public enum CubeFaceMask
    {
        Front = 0x01,

        Back = 0x02,

        Right = 0x04,

        Left = 0x08,

        Top = 0x10,

        Bottom = 0x20
    }

    /// <summary>
    /// Each value is 0xFF with that face's mask bit cleared, for example Front 254 = 0xFF ^ 0x01,
    /// so ANDing a mask with it removes only that face.
    /// </summary>
    [Flags]
    public enum CubeFaceXorMask
    {
        Front = 254,

        Back = 253,

        Right = 251,

        Left = 247,

        Top = 239,

        Bottom = 223
    }
}
