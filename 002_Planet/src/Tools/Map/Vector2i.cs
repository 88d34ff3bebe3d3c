/*
 * Immutable integer map coordinates with value equality, arithmetic, distance helpers and
 * conversions to and from Unity's Vector2, Vector3i and the protocol's pChunkPosition. Z
 * corresponds to Unity's y in Vector2 conversions and to Z in a Vector3i. Equality and hashing use
 * both fields, so the type works as a dictionary or set key.
 */
using System;
using protocol;
using UnityEngine;

namespace Planet.Tools.Map
{
    /// <summary>
    /// Integer position on the map plane (x, z), e.g. a chunk position.
    /// </summary>
    public struct Vector2i : IEquatable<Vector2i>
    {
        public readonly int X;
        public readonly int Z;

        public static readonly Vector2i Zero = new Vector2i(0, 0);
        public static readonly Vector2i Left = new Vector2i(-1, 0);
        public static readonly Vector2i Right = new Vector2i(1, 0);
        public static readonly Vector2i Forward = new Vector2i(0, 1);
        public static readonly Vector2i Back = new Vector2i(0, -1);
        public static readonly Vector2i LeftForward = new Vector2i(-1, 1);
        public static readonly Vector2i RightForward = new Vector2i(1, 1);
        public static readonly Vector2i LeftBack = new Vector2i(-1, -1);
        public static readonly Vector2i RightBack = new Vector2i(1, -1);

        /// <summary>
        /// The four axis-aligned neighbours; AllDirections lists the same four in the same order,
        /// then the four diagonals.
        /// </summary>
        public static readonly Vector2i[] Directions = {Forward, Back, Right, Left};
        public static readonly Vector2i[] AllDirections = {Forward, Back, Right, Left, LeftForward, RightForward, LeftBack, RightBack};

        public Vector2i(int x, int z)
        {
            X = x;
            Z = z;
        }

        /// <summary>
        /// Squared Euclidean distance, which avoids a square root; e.g. (0,0) to (3,4) gives 25.
        /// </summary>
        public static int DistanceSquared(Vector2i a, Vector2i b)
        {
            int dx = a.X - b.X, dz = a.Z - b.Z;
            return dx * dx + dz * dz;
        }

        public int DistanceSquared(Vector2i other)
        {
            return DistanceSquared(this, other);
        }

        /// <summary>
        /// Manhattan distance.
        /// </summary>
        public static int LightDistance(Vector2i a, Vector2i b)
        {
            // Steps along the axes; e.g. (1,2) to (4,-2) gives 3 + 4 = 7.
            return Math.Abs(a.X - b.X) + Math.Abs(a.Z - b.Z);
        }

        /// <summary>
        /// The cell holding the point: x and y of the Unity vector are floored to X and Z.
        /// </summary>
        public static Vector2i Unity2MapPosition(Vector2 position)
        {
            // Math.Floor sends negatives to the lower cell: x = -0.5 gives -1, where a plain cast
            // would give 0.
            return new Vector2i((int)Math.Floor(position.x), (int)Math.Floor(position.y));
        }

        public static Vector2i operator +(Vector2i a, Vector2i b)
        {
            return new Vector2i(a.X + b.X, a.Z + b.Z);
        }

        public static Vector2i operator -(Vector2i a, Vector2i b)
        {
            return new Vector2i(a.X - b.X, a.Z - b.Z);
        }

        public static Vector2i operator -(Vector2i a)
        {
            return new Vector2i(-a.X, -a.Z);
        }

        public static Vector2i operator *(Vector2i a, int k)
        {
            return new Vector2i(a.X * k, a.Z * k);
        }

        public static Vector2i operator /(Vector2i a, int k)
        {
            // Integer division truncates toward zero, so (-3,5)/2 gives (-1,2), not the floored
            // (-2,2).
            return new Vector2i(a.X / k, a.Z / k);
        }

        public static bool operator ==(Vector2i a, Vector2i b)
        {
            return a.X == b.X && a.Z == b.Z;
        }

        public static bool operator !=(Vector2i a, Vector2i b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Drops Y and keeps X and Z.
        /// </summary>
        public static explicit operator Vector2i(Vector3i v)
        {
            return new Vector2i(v.X, v.Z);
        }

        public static explicit operator Vector2(Vector2i v)
        {
            return new Vector2(v.X, v.Z);
        }

        /// <summary>
        /// Implicit, so a pChunkPosition can be passed wherever a Vector2i is expected; its x and z
        /// are taken.
        /// </summary>
        public static implicit operator Vector2i(pChunkPosition p)
        {
            return new Vector2i(p.x, p.z);
        }

        public bool Equals(Vector2i other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            // False for null and for any other boxed type, including a Vector3i.
            return obj is Vector2i && this == (Vector2i)obj;
        }

        public override int GetHashCode()
        {
            // X is scaled by the prime 397 before the XOR, so swapped coordinates hash
            // differently: (1,2) gives 397^2 = 399, while (2,1) gives 794^1 = 795.
            return (X * 397) ^ Z;
        }

        public override string ToString()
        {
            return "(" + X + ", " + Z + ")";
        }

        /// <summary>
        /// A composite format with X as {0} and Z as {1}, e.g. "{0}-{1}".
        /// </summary>
        public string ToString(string format)
        {
            // string.Format throws FormatException if the format refers to an index above {1}.
            return string.Format(format, X, Z);
        }
    }
}
