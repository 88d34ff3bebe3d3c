/*
 * Holds numeric helpers: decimal rounding toward up or down, and Rect extension methods that scale
 * or shift a rectangle and return the changed copy.
 */
using System;
using UnityEngine;

namespace Planet.Tools
{
    public static class EnhancedMath
    {
        public static double RoundUp(double value, int precision)
        {
            // Shifts the digits to keep in front of the decimal point, rounds there, then shifts
            // back: 1.231 at precision 2 becomes 123.1, then 124, then about 1.24 (subject to
            // double representation).
            value *= Math.Pow(10, precision);
            value = Math.Ceiling(value);
            return value * Math.Pow(10, -precision);
        }

        public static double RoundDown(double value, int precision)
        {
            value *= Math.Pow(10, precision);
            value = Math.Floor(value);
            return value * Math.Pow(10, -precision);
        }

        public static Rect Scale(this Rect obj, float scaleX = 1, float scaleY = 1)
        {
            // A negative scaleX first moves x to the old right edge, so the negative width that
            // follows reaches left from there.
            if (scaleX < 0)
            {
                obj.x += obj.width;
            }
            obj.width = obj.width * scaleX;
            obj.height = obj.height * scaleY;
            return obj;
        }

        public static Rect Translate(this Rect obj,float translateX = 0, float translateY = 0)
        {
            // Only positive offsets are applied, each divided by 512: 256 moves the rect by 0.5,
            // while zero or negative values leave it unchanged.
            if (translateX > 0)
            {
                translateX /= 512;
                obj.x += translateX;
            }
            if (translateY > 0)
            {
                translateY /= 512;
                obj.y += translateY;
            }
            return obj;
        }
    }
}
