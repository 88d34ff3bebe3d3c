/*
 * Immutable integer block coordinates with value equality, arithmetic and conversions to Unity's
 * Vector3, to Vector2i and from CardinalDirections. Converting from Vector3 floors each axis, and
 * converting back gives the block's minimum corner. A point inside a block therefore moves to that
 * corner on a round trip: (1.7, -0.2, 3.0) becomes (1, -1, 3). Adding a Vector2i shifts only X and
 * Z, so height is kept.
 */
using System;
using Planet.Enums;
using UnityEngine;

namespace Planet.Tools.Map
{
    /// <summary>
    /// Integer block position; the block at (X, Y, Z) fills the unit cube from that corner.
    /// </summary>
    public struct Vector3i : IEquatable<Vector3i>
    {
        public readonly int X;
        public readonly int Y;
        public readonly int Z;

        public static readonly Vector3i Zero = new Vector3i(0, 0, 0);
        public static readonly Vector3i Up = new Vector3i(0, 1, 0);
        public static readonly Vector3i Down = new Vector3i(0, -1, 0);
        public static readonly Vector3i Left = new Vector3i(-1, 0, 0);
        public static readonly Vector3i Right = new Vector3i(1, 0, 0);
        public static readonly Vector3i Forward = new Vector3i(0, 0, 1);
        public static readonly Vector3i Back = new Vector3i(0, 0, -1);

        /// <summary>
        /// Indexed by (int)CubeFace: Front, Back, Right, Left, Top, Bottom.
        /// </summary>
        public static readonly Vector3i[] Directions = {Forward, Back, Right, Left, Up, Down};

        public Vector3i(int x, int y, int z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Squared Euclidean distance; e.g. (0,0,0) to (1,2,2) gives 9.
        /// </summary>
        public static int DistanceSquared(Vector3i a, Vector3i b)
        {
            int dx = a.X - b.X, dy = a.Y - b.Y, dz = a.Z - b.Z;
            return dx * dx + dy * dy + dz * dz;
        }

        public int DistanceSquared(Vector3i other)
        {
            return DistanceSquared(this, other);
        }

        public static int ManhattanDistance(Vector3i a, Vector3i b)
        {
            // Sum of axis steps; e.g. (0,0,0) to (1,-2,3) gives 1 + 2 + 3 = 6.
            return Math.Abs(a.X - b.X) + Math.Abs(a.Y - b.Y) + Math.Abs(a.Z - b.Z);
        }

        /// <summary>
        /// The block holding the point (each axis floored).
        /// </summary>
        public static Vector3i Unity2MapPosition(Vector3 position)
        {
            // Math.Floor sends -0.2 to block -1, where a plain cast would give 0.
            return new Vector3i((int)Math.Floor(position.x), (int)Math.Floor(position.y), (int)Math.Floor(position.z));
        }

        /// <summary>
        /// The block's minimum corner in Unity space.
        /// </summary>
        public static Vector3 Map2UnityPosition(Vector3i position)
        {
            return new Vector3(position.X, position.Y, position.Z);
        }

        public static Vector3i operator +(Vector3i a, Vector3i b)
        {
            return new Vector3i(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        /// <summary>
        /// The Vector2i's Z is added to this Z; Y stays as it is.
        /// </summary>
        public static Vector3i operator +(Vector3i a, Vector2i b)
        {
            return new Vector3i(a.X + b.X, a.Y, a.Z + b.Z);
        }

        /// <summary>
        /// Goes through the explicit CardinalDirections conversion, so None, or any value not
        /// listed there, adds nothing.
        /// </summary>
        public static Vector3i operator +(Vector3i a, CardinalDirections b)
        {
            return a + (Vector3i)b;
        }

        public static Vector3i operator -(Vector3i a, Vector3i b)
        {
            return new Vector3i(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        public static Vector3i operator -(Vector3i a)
        {
            return new Vector3i(-a.X, -a.Y, -a.Z);
        }

        public static Vector3i operator *(Vector3i a, int k)
        {
            return new Vector3i(a.X * k, a.Y * k, a.Z * k);
        }

        public static bool operator ==(Vector3i a, Vector3i b)
        {
            return a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        }

        public static bool operator !=(Vector3i a, Vector3i b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Gives the same result as Map2UnityPosition. The conversion is exact for coordinates
        /// within ±2^24; beyond that float rounding applies.
        /// </summary>
        public static implicit operator Vector3(Vector3i v)
        {
            return new Vector3(v.X, v.Y, v.Z);
        }

        /// <summary>
        /// Loses the fractional part, since it floors through Unity2MapPosition.
        /// </summary>
        public static explicit operator Vector3i(Vector3 v)
        {
            return Unity2MapPosition(v);
        }

        /// <summary>
        /// North is +Z, East +X, Top +Y; None is zero.
        /// </summary>
        public static explicit operator Vector3i(CardinalDirections d)
        {
            // Any value other than the six listed, such as None, maps to Zero.
            switch (d)
            {
                case CardinalDirections.North: return Forward;
                case CardinalDirections.South: return Back;
                case CardinalDirections.East: return Right;
                case CardinalDirections.West: return Left;
                case CardinalDirections.Top: return Up;
                case CardinalDirections.Bottom: return Down;
                default: return Zero;
            }
        }

        public bool Equals(Vector3i other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            // False for null and for a boxed value of another type.
            return obj is Vector3i && this == (Vector3i)obj;
        }

        public override int GetHashCode()
        {
            // The same multiply-by-397-and-XOR pattern as Vector2i, over three fields. For
            // (1,2,3): (397^2) = 399, 399 * 397 = 158403, and 158403^3 = 158400.
            return (((X * 397) ^ Y) * 397) ^ Z;
        }

        public override string ToString()
        {
            return "(" + X + ", " + Y + ", " + Z + ")";
        }
    }
}
