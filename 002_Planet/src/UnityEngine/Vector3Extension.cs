/*
 * Extension methods on Vector3 for per-axis stepping, tolerant equality, finding the point on a
 * segment at a given coordinate, squared distances and truncation to hundredths. Each method
 * depends only on its arguments; the one shared value is the Epsilon tolerance used by EqualTo.
 */
using System;
using UnityEngine;


namespace UnityEngine
{
    public static class Vector3Extension
    {
        /// <summary>
        /// EqualTo requires each axis to differ by strictly less than this.
        /// </summary>
        private const float Epsilon = 0.001f;

        public static Vector3 MoveTowards(
            this Vector3 obj, 
            Vector3 target, 
            Vector3 maxStep)
        {
            // A negative component would flip the direction of the step on that axis, so it is
            // rejected.
            if (maxStep.x < 0 || maxStep.y < 0 || maxStep.z < 0)
            {
                throw new ArgumentException("max step value should be >= 0", "maxStep");
            }

            // Each axis is clamped on its own, so no axis overshoots the target. From (0,0,0)
            // toward (5,-1,0.5) with maxStep (2,2,2), x moves 2, y moves the full -1 and z the
            // full 0.5, giving (2,-1,0.5).
            Vector3 diff = target - obj;
            if (diff.x < 0)
            {
                // When moving down, the step is -maxStep.x unless the remaining gap is smaller, in
                // which case it is the gap.
                maxStep.x = -diff.x >= maxStep.x ? -maxStep.x : diff.x;
            }
            else if(diff.x < maxStep.x)
            {
                maxStep.x = diff.x;
            }

            if (diff.y < 0)
            {
                maxStep.y = -diff.y >= maxStep.y ? -maxStep.y : diff.y;
            }
            else if(diff.y < maxStep.y)
            {
                maxStep.y = diff.y;
            }
            
            if (diff.z < 0)
            {
                maxStep.z = -diff.z >= maxStep.z ? -maxStep.z : diff.z;
            }
            else if(diff.z < maxStep.z)
            {
                maxStep.z = diff.z;
            }

            return obj + maxStep;
        }

        public static bool EqualTo(this Vector3 obj, Vector3 vector3)
        {
            return (Mathf.Abs(obj.x - vector3.x) < Epsilon) &&
                   (Mathf.Abs(obj.y - vector3.y) < Epsilon) &&
                   (Mathf.Abs(obj.z - vector3.z) < Epsilon);
        }

        public static bool EqualToWithPrecision(this Vector3 obj, Vector3 vector3, float precision)
        {
            return (Mathf.Abs(obj.x - vector3.x) < precision) &&
                   (Mathf.Abs(obj.y - vector3.y) < precision) &&
                   (Mathf.Abs(obj.z - vector3.z) < precision);
        }

        public static Vector3? GetIntermediateWithXValue(this Vector3 obj, Vector3 vec, float x)
        {
            float a = vec.x - obj.x;
            float b = vec.y - obj.y;
            float c = vec.z - obj.z;
            if (a < 0.00000001f)
            {
                return null;
            }

            // Finds the point obj + k * (vec - obj) whose x equals x. For obj (0,0,0), vec
            // (10,4,2) and x = 5, k is 0.5 and the result is (5,2,1). A k outside [0, 1] means x
            // lies beyond the segment ends, giving null.
            float k = (x - obj.x) / a;

            return ((k < 0) || (k > 1))
                ? (Vector3?)null
                : new Vector3(obj.x + a * k, obj.y + b * k, obj.z + c * k);
        }

        public static Vector3? GetIntermediateWithYValue(this Vector3 obj, Vector3 vec, float y)
        {
            float a = vec.x - obj.x;
            float b = vec.y - obj.y;
            float c = vec.z - obj.z;
            if (b < 0.00000001f)
            {
                return null;
            }

            // Same as the x version, with y as the parameter axis.
            float k = (y - obj.y) / b;

            return ((k < 0) || (k > 1))
                ? (Vector3?)null
                : new Vector3(obj.x + a * k, obj.y + b * k, obj.z + c * k);
        }

        public static Vector3? GetIntermediateWithZValue(this Vector3 obj, Vector3 vec, float z)
        {
            float a = vec.x - obj.x;
            float b = vec.y - obj.y;
            float c = vec.z - obj.z;
            if (c < 0.00000001f)
            {
                return null;
            }

            // Same as the x version, with z as the parameter axis.
            float k = (z - obj.z) / c;

            return ((k < 0) || (k > 1))
                ? (Vector3?)null
                : new Vector3(obj.x + a * k, obj.y + b * k, obj.z + c * k);
        }

        public static float SquareDistanceTo(this Vector3 obj, Vector3 vec)
        {

            // Skips the square root, so compare the result against a squared threshold: (0,0,0) to
            // (3,4,0) gives 25.
            float diff_x = vec.x - obj.x;
            float diff_y = vec.y - obj.y;
            float diff_z = vec.z - obj.z;
            return diff_x * diff_x + diff_y * diff_y + diff_z * diff_z;
        }

        public static Vector3 Truncate2Digit(this Vector3 obj)
        {
            // The int cast truncates toward zero, so 1.239 becomes 1.23 and -1.239 becomes -1.23;
            // the result is the nearest float, not an exact hundredth.
            float x = (int)(obj.x * 100) * 0.01f;
            float y = (int)(obj.y * 100) * 0.01f;
            float z = (int)(obj.z * 100) * 0.01f;
            return new Vector3(x, y, z);
        }

        public static float SquareDistanceInProjectionTo(this Vector3 obj, Vector3 vec)
        {
            // Ignores y and measures in the XZ plane: (0,5,0) to (3,-2,4) gives 9 + 16 = 25.
            float diff_x = vec.x - obj.x;
            float diff_y = vec.z - obj.z;
            return diff_x * diff_x + diff_y * diff_y;
        }
    }
}
