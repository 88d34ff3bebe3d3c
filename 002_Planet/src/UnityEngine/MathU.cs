/*
 * Float and int helpers that mirror common Mathf functions, built only on System.Math and plain
 * comparisons. Sign and Clamp01 are extension methods on float. Lerp clamps t before
 * interpolating.
 */
using System;

namespace UnityEngine
{
    /// <summary>
    /// Float and int maths in the manner of Mathf, usable off the main thread.
    /// </summary>
    public static class MathU
    {
        public static bool Approximately(float a, float b)
        {
            // Relative tolerance of one millionth of the larger magnitude, with a floor of eight
            // float.Epsilon near zero. For example, 1000 and 1000.0005 differ by 0.0005, which is
            // under the tolerance of about 0.001, so they count as equal.
            return Math.Abs(b - a) < Math.Max(1E-06f * Math.Max(Math.Abs(a), Math.Abs(b)), float.Epsilon * 8);
        }

        public static bool Approximately(float a, float b, float epsilon)
        {
            // Absolute and strict: a difference exactly equal to epsilon does not count as
            // approximate.
            return Math.Abs(a - b) < epsilon;
        }

        public static float Abs(float f)
        {
            return Math.Abs(f);
        }

        public static int Abs(int i)
        {
            return Math.Abs(i);
        }

        /// <summary>
        /// -1, 0 or 1 (zero gives 0, unlike Mathf.Sign).
        /// </summary>
        public static float Sign(this float f)
        {
            return Math.Sign(f);
        }

        public static float Sqrt(float f)
        {
            return (float)Math.Sqrt(f);
        }

        public static float Log(float f, float p)
        {
            // Logarithm of f in base p.
            return (float)Math.Log(f, p);
        }

        public static float Sin(float f)
        {
            return (float)Math.Sin(f);
        }

        public static float Cos(float f)
        {
            return (float)Math.Cos(f);
        }

        public static float Atan(float f)
        {
            return (float)Math.Atan(f);
        }

        public static float Acos(float f)
        {
            return (float)Math.Acos(f);
        }

        public static int FloorToInt(float f)
        {
            return (int)Math.Floor(f);
        }

        public static int CeilToInt(float f)
        {
            return (int)Math.Ceiling(f);
        }

        public static int RoundToInt(float f)
        {
            // Math.Round defaults to banker's rounding, so 2.5 gives 2 and 3.5 gives 4.
            return (int)Math.Round(f);
        }

        /// <summary>
        /// Floor without the double round trip.
        /// </summary>
        public static int FastFloor(float f)
        {
            // The cast truncates toward zero, so a negative number with a fraction needs one
            // subtracted: -1.5 casts to -1, and since -1.5 < -1 the result is -2.
            int i = (int)f;
            return f < i ? i - 1 : i;
        }

        public static int Min(int a, int b)
        {
            return a < b ? a : b;
        }

        public static float Min(float a, float b)
        {
            return a < b ? a : b;
        }

        public static int Max(int a, int b)
        {
            return a > b ? a : b;
        }

        public static float Max(float a, float b)
        {
            return a > b ? a : b;
        }

        public static int Max(params int[] values)
        {
            // Needs at least one value; an empty array throws IndexOutOfRangeException.
            int max = values[0];
            for (int i = 1; i < values.Length; i++) max = Max(max, values[i]);
            return max;
        }

        public static int Clamp(int value, int min, int max)
        {
            // If min exceeds max, the lower test runs first and wins: Clamp(5, 10, 0) gives 10.
            return value < min ? min : value > max ? max : value;
        }

        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static float Clamp01(this float value)
        {
            return Clamp(value, 0f, 1f);
        }

        public static float Lerp(float a, float b, float t)
        {
            // Because t is clamped, Lerp(0, 10, 2) gives 10 and never extrapolates.
            return a + (b - a) * Clamp01(t);
        }
    }
}
