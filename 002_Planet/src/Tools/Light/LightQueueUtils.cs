/*
 * Gives a dense id to every integer offset whose Vector3i.ManhattanDistance from the origin is at
 * most Radius, counting in x, then y, then z order, so per-cell arrays can be indexed by id.
 * Offsets outside the cube or beyond that distance map to -1.
 */
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Tools.Light
{
    class LightQueueUtils
    {
        public const int Radius = 15;
        const int Diameter = 2 * Radius + 1;
        /// <summary>
        /// 4991 is the number of integer offsets with |x| + |y| + |z| at most 15, so every id fits
        /// in an array of this size.
        /// </summary>
        public const int QueueSize = 4991;

        private static readonly int[,,] PosToId = CreateMapping();

        public static int GetId(int dx, int dy, int dz)
        {
            if (dx < -LightQueueUtils.Radius || dx > LightQueueUtils.Radius
                || dy < -LightQueueUtils.Radius || dy > LightQueueUtils.Radius
                || dz < -LightQueueUtils.Radius || dz > LightQueueUtils.Radius)
            {
                return -1;
            }
            return PosToId[dx + Radius, dy + Radius, dz + Radius];
        }

        private static int[,,] CreateMapping()
        {
            // Example: the first id, 0, goes to offset (-15, 0, 0), the only cell in the x = -15
            // plane within reach.
            int id = 0;
            int[,,] posToId = new int[Diameter, Diameter, Diameter];

            for (int x = -LightQueueUtils.Radius; x <= LightQueueUtils.Radius; x++)
            {
                for (int y = -LightQueueUtils.Radius; y <= LightQueueUtils.Radius; y++)
                {
                    for (int z = -LightQueueUtils.Radius; z <= LightQueueUtils.Radius; z++)
                    {
                        if (Vector3i.ManhattanDistance(Vector3i.Zero, new Vector3i(x, y, z)) <=
                            LightQueueUtils.Radius)
                        {
                            posToId[x + Radius, y + Radius, z + Radius] = id;
                            id++;
                        }
                        else
                        {
                            posToId[x + Radius, y + Radius, z + Radius] = -1;
                        }
                    }
                }
            }
            return posToId;
        }
    }
}
