/*
 * Axis-aligned integer box with inclusive bounds, tested one axis at a time in Contains.
 */
namespace Planet.Tools.Map
{
    /// <summary>
    /// Box of blocks or chunklets; Min and Max are both inclusive.
    /// </summary>
    public struct Bounds3i
    {
        public readonly Vector3i Min;
        public readonly Vector3i Max;

        public Bounds3i(Vector3i min, Vector3i max)
        {
            Min = min;
            Max = max;
        }

        /// <summary>
        /// Radius 1 around (0,0,0) spans (-1,-1,-1) to (1,1,1), which is 27 cells; radius 0 holds
        /// just the center.
        /// </summary>
        public Bounds3i(Vector3i center, int radius) : this(center - new Vector3i(radius, radius, radius), center + new Vector3i(radius, radius, radius))
        {
        }

        public bool Contains(Vector3i pos)
        {
            return pos.X >= Min.X && pos.X <= Max.X && pos.Y >= Min.Y && pos.Y <= Max.Y && pos.Z >= Min.Z && pos.Z <= Max.Z;
        }
    }
}
