/*
 * Static 2D simplex noise. noise skews the input onto a triangular grid, finds the three corners
 * of the triangle that holds the point, and sums each corner's gradient contribution, which falls
 * off with distance; the sum is scaled by 70. The static constructor builds the permutation table
 * once from a Random seeded with 0, so within a run the same input gives the same value.
 */
using System;

namespace Planet.Tools
{
    /// <summary>
    /// 2D simplex noise; values lie in about -1..1.
    /// </summary>
    public static class PerlinSimplexNoise
    {
        private static readonly int[][] Grad = {new[] {1, 1}, new[] {-1, 1}, new[] {1, -1}, new[] {-1, -1},
            new[] {1, 0}, new[] {-1, 0}, new[] {0, 1}, new[] {0, -1}};

        /// <summary>
        /// Holds the shuffle twice, so the largest lookup, ii + 1 + Perm[jj + 1] ≤ 511, needs no
        /// masking.
        /// </summary>
        private static readonly int[] Perm = new int[512];

        private static readonly float F2 = 0.5f * ((float)Math.Sqrt(3) - 1);
        private static readonly float G2 = (3 - (float)Math.Sqrt(3)) / 6;

        static PerlinSimplexNoise()
        {
            // A fixed shuffle of 0..255, repeated once so lookups need no wrap.
            var p = new int[256];
            for (int i = 0; i < 256; i++) p[i] = i;
            var rnd = new Random(0);
            for (int i = 255; i > 0; i--)
            {
                int j = rnd.Next(i + 1), t = p[i];
                p[i] = p[j];
                p[j] = t;
            }
            for (int i = 0; i < 512; i++) Perm[i] = p[i & 255];
        }

        public static float noise(float x, float y)
        {
            float s = (x + y) * F2;
            int i = (int)Math.Floor(x + s), j = (int)Math.Floor(y + s);
            float t = (i + j) * G2;
            float x0 = x - (i - t), y0 = y - (j - t);
            // Picks which of the two triangles in the skewed square holds the point: x steps first
            // when x0 > y0, otherwise y does.
            int i1 = x0 > y0 ? 1 : 0, j1 = 1 - i1;
            float x1 = x0 - i1 + G2, y1 = y0 - j1 + G2;
            float x2 = x0 - 1 + 2 * G2, y2 = y0 - 1 + 2 * G2;
            // Masking keeps negative or large cell indices inside 0..255.
            int ii = i & 255, jj = j & 255;
            return 70f * (Corner(Perm[ii + Perm[jj]], x0, y0)
                          + Corner(Perm[ii + i1 + Perm[jj + j1]], x1, y1)
                          + Corner(Perm[ii + 1 + Perm[jj + 1]], x2, y2));
        }

        private static float Corner(int hash, float x, float y)
        {
            float t = 0.5f - x * x - y * y;
            // Corners farther than sqrt(0.5) contribute nothing.
            if (t < 0) return 0;
            var g = Grad[hash & 7];
            t *= t;
            return t * t * (g[0] * x + g[1] * y);
        }
    }
}
