using System.Collections.Generic;

namespace Planet.Tools.Map
{
    /// <summary>
    /// Rectangle of map cells; Min and Max are both inclusive.
    /// </summary>
    public struct Bounds2i
    {
        public readonly Vector2i Min;
        public readonly Vector2i Max;

        public Bounds2i(Vector2i min, Vector2i max)
        {
            Min = min;
            Max = max;
        }

        public Bounds2i(Vector2i center, int radius) : this(center - new Vector2i(radius, radius), center + new Vector2i(radius, radius))
        {
        }

        public bool Contains(Vector2i pos)
        {
            return pos.X >= Min.X && pos.X <= Max.X && pos.Z >= Min.Z && pos.Z <= Max.Z;
        }

        /// <summary>
        /// Fills result with the cells of these bounds that lie outside the other bounds.
        /// </summary>
        public void Substract(Bounds2i other, ref List<Vector2i> result)
        {
            result.Clear();
            for (int x = Min.X; x <= Max.X; x++)
                for (int z = Min.Z; z <= Max.Z; z++)
                {
                    var pos = new Vector2i(x, z);
                    if (!other.Contains(pos)) result.Add(pos);
                }
        }
    }
}
