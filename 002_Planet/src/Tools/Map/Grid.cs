/*
 * Stores T values for a rectangle of world cells in a fixed square array with reservedSize cells
 * per side, placed so that its centre sits on the centre of the current bounds. World (x, z) maps
 * to array slot [z - _reservedMinZ, x - _reservedMinX]. Set and Get use that mapping without
 * checks, so the bounds must stay inside the reserved square. Resize moves the bounds and shifts
 * stored values so each one keeps its world cell, using a traversal order from SafeGetVector2IList
 * that reads every cell before it is overwritten.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Planet.Tools.Map;

namespace Planet.Tools.Map
{
    public class Grid<T> 
    {
        /// <summary>
        /// Half the reserved side, rounded down. With the default 13 it is 6, so the array spans
        /// the centre cell plus 6 cells on each side.
        /// </summary>
        private readonly int _halfReservedSize;
        private readonly T[,] _grid;
        /// <summary>
        /// Reused by every Resize so that no new list is allocated per call.
        /// </summary>
        private List<Vector2i> _resultList;

        private int _reservedMinX;
        private int _reservedMinZ;

        public Grid(Vector2i min, Vector2i max, int reservedSize = 13)
        {
            _halfReservedSize = reservedSize >> 1;
            _resultList = new List<Vector2i>();

            this.MinX = min.X;
            this.MinZ = min.Z;
            this.MaxX = max.X;
            this.MaxZ = max.Z;
            this.Bounds = new Bounds2i(new Vector2i(MinX, MinZ), new Vector2i(MaxX, MaxZ));
       
            _grid = new T[reservedSize, reservedSize];

            // Example: min (0, 0) and max (10, 10) give centre (5, 5) and reserved minimum (-1,
            // -1), so world x 0 lands in column 1 and the array covers -1 to 11.
            var cx = MinX + (MaxX - MinX) / 2;
            var cz = MinZ + (MaxZ - MinZ) / 2;

            _reservedMinX = cx - _halfReservedSize;
            _reservedMinZ = cz - _halfReservedSize;
        }

        public Bounds2i Bounds { get; private set; }

        public void Set(T obj, int x, int z)
        {
            _grid[z - _reservedMinZ, x - _reservedMinX] = obj;
        }

        public T Get(int x, int z)
        {
            return _grid[z - _reservedMinZ, x - _reservedMinX];
        }

        public T Get(Vector2i position)
        {
            return _grid[position.Z - _reservedMinZ, position.X - _reservedMinX];
        }

        /// <summary>
        /// Checks only the logical bounds, inclusive at both ends, and says nothing about whether
        /// the cell fits the reserved array.
        /// </summary>
        public bool IsCorrectIndex(int x, int z)
        {
            if (x < MinX || z < MinZ)
            {
                return false;
            }

            if (x > MaxX || z > MaxZ)
            {
                return false;
            }

            return true;
        }

        public int MinX { get; private set; }

        public int MinZ { get; private set; }

        public int MaxX { get; private set; }

        public int MaxZ { get; private set; }

        /// <summary>
        /// Yields offsets from the bounds' minimum, with i along x and j along z. Each axis runs
        /// upward when the matching deltaShift component is zero or more, and downward when it is
        /// negative.
        /// </summary>
        public IEnumerable<Vector2i> SafeEnumerator(Vector2i deltaShift)
        {
            int i, j;
            if (deltaShift.X >= 0)
            {
                if (deltaShift.Z >= 0)
                {
                    for (i = 0; i <= (MaxX - MinX); i++)
                    {
                        for (j = 0; j <= (MaxZ - MinZ); j++)
                        {
                            yield return new Vector2i(i, j);
                        }
                    }
                }
                else
                {
                    for (i = 0; i <= (MaxX - MinX); i++)
                    {
                        for (j = (MaxZ - MinZ); j >= 0; j--)
                        {
                            yield return new Vector2i(i, j);
                        }
                    }
                }
            }
            else
            {
                if (deltaShift.Z >= 0)
                {
                    for (i = (MaxX - MinX); i >= 0; i--)
                    {
                        for (j = 0; j <= (MaxZ - MinZ); j++)
                        {
                            yield return new Vector2i(i, j);
                        }
                    }
                }
                else
                {
                    for (i = (MaxX - MinX); i >= 0; i--)
                    {
                        for (j = (MaxZ - MinZ); j >= 0; j--)
                        {
                            yield return new Vector2i(i, j);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the list with the array coordinates of the current bounds, measured from the
        /// reserved minimum at the time of the call. Each axis runs upward for a non-negative shift
        /// and downward for a negative one, so when Resize copies slot x + delta into slot x, the
        /// source has not yet been overwritten.
        /// </summary>
        private void SafeGetVector2IList(Vector2i deltaShift, ref List<Vector2i> resultList)
        {
            resultList.Clear();

            if (deltaShift.X >= 0)
            {
                if (deltaShift.Z >= 0)
                {
                    for (var x = MinX - _reservedMinX; x <= (MaxX - _reservedMinX); x++)
                    {
                        for (var z = MinZ - _reservedMinZ; z <= (MaxZ - _reservedMinZ); z++)
                        {
                            resultList.Add(new Vector2i(x, z));
                        }
                    }
                }
                else
                {
                    for (var x = MinX - _reservedMinX; x <= (MaxX - _reservedMinX); x++)
                    {
                        for (var z = MaxZ - _reservedMinZ; z >= (MinZ - _reservedMinZ); z--)
                        {
                            resultList.Add(new Vector2i(x, z));
                        }
                    }
                }
            }
            else
            {
                if (deltaShift.Z >= 0)
                {
                    for (var x = MaxX - _reservedMinX; x >= (MinX - _reservedMinX); x--)
                    {
                        for (var z = MinZ - _reservedMinZ; z <= (MaxZ - _reservedMinZ); z++)
                        {
                            resultList.Add(new Vector2i(x, z));
                        }
                    }
                }
                else
                {
                    for (var x = MaxX - _reservedMinX; x >= (MinX - _reservedMinX); x--)
                    {
                        for (var z = MaxZ - _reservedMinZ; z >= (MinZ - _reservedMinZ); z--)
                        {
                            resultList.Add(new Vector2i(x, z));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets every array slot to default(T), including slots outside the current bounds, and
        /// leaves the bounds unchanged.
        /// </summary>
        public void Clear()
        {
            var lenX = _grid.GetLength(0);
            var lenZ = _grid.GetLength(1);

            for (var x = 0; x < lenX; x++)
            {
                for (var z = 0; z < lenZ; z++)
                {
                    _grid[x, z] = default(T);
                }
            }
        }

        public void Resize(Bounds2i newBounds)
        {
            var oldBounds = this.Bounds;
            // Delta is the shift between the centres of the old and new bounds. It must be taken,
            // and the traversal list built, before the fields change, because both use the old
            // layout.
            var delta = (newBounds.Max + newBounds.Min) / 2 - (oldBounds.Max + oldBounds.Min) / 2;
            SafeGetVector2IList(delta, ref _resultList);

            this.MinX = newBounds.Min.X;
            this.MinZ = newBounds.Min.Z;
            this.MaxX = newBounds.Max.X;
            this.MaxZ = newBounds.Max.Z;
            this.Bounds = new Bounds2i(new Vector2i(MinX, MinZ), new Vector2i(MaxX, MaxZ));

            var cx = MinX + (MaxX - MinX) / 2;
            var cz = MinZ + (MaxZ - MinZ) / 2;

            _reservedMinX = cx  - _halfReservedSize;
            _reservedMinZ = cz  - _halfReservedSize;

            var toReservedOld = new Vector2i(_reservedMinX, _reservedMinZ);

            for (int i = 0; i < _resultList.Count; i++)
            {
                // Adding the recomputed reserved minimum turns an array slot into the world cell
                // it holds under the new layout. Only cells inside both the old and the new bounds
                // keep a value, copied from the slot offset by delta, and all others are reset to
                // default(T).
                Vector2i newPos = _resultList[i] + toReservedOld;

                if (oldBounds.Contains(newPos) &&
                    Bounds.Contains(newPos))
                {
                    _grid[_resultList[i].Z, _resultList[i].X] = _grid[_resultList[i].Z + delta.Z, _resultList[i].X + delta.X];
                }
                else
                {
                    _grid[_resultList[i].Z, _resultList[i].X] = default(T);
                }
            }
        }

        /// <summary>
        /// Exposes the live backing array, indexed [z, x] in reserved coordinates, so writes
        /// through it change the grid directly.
        /// </summary>
        public T[,] GridArray
        {
            get
            {
                return _grid;
            }
        }

        public override string ToString()
        {
            return string.Format("MinX: {0}, MaxX: {1}, MinZ: {2}, MaxZ: {3}", MinX, MaxX, MinZ, MaxZ);
        }
    }
}
