/*
 * A reusable list of AABB instances. GetAABB hands out entries in order and creates one only when
 * the list runs out. CleanPool rewinds the cursor so the next round overwrites earlier boxes.
 * Every maxNumCleans + 1 calls, CleanPool also drops surplus entries above the peak use seen since
 * the last trim.
 */
using System;
using System.Collections.Generic;

public class AABBPool
{
    private readonly List<AABB> _listAABB = new List<AABB>();
    private readonly int _maxNumCleans;
    private readonly int _numEntriesToRemove;
    private int _nextPoolIndex;
    private int _maxPoolIndex;
    private int _numCleans;

    public AABBPool(int maxNumCleans, int numEntiresToRemove)
    {
        _maxNumCleans = maxNumCleans;
        _numEntriesToRemove = numEntiresToRemove;
    }

    public AABB GetAABB(float minX, float minY, float minZ, float maxX, float maxY, float maxZ)
    {
        AABB aabb;

        if (_nextPoolIndex >= _listAABB.Count)
        {
            aabb = AABB.NewBoundingBox(minX, minY, minZ, maxX, maxY, maxZ);
            _listAABB.Add(aabb);
        }
        else
        {
            aabb = _listAABB[_nextPoolIndex];
            aabb.SetBounds(minX, minY, minZ, maxX, maxY, maxZ);
        }

        _nextPoolIndex++;
        return aabb;
    }

    public void CleanPool()
    {
        if (_nextPoolIndex > _maxPoolIndex)
        {
            _maxPoolIndex = _nextPoolIndex;
        }

        if (_numCleans++ == _maxNumCleans)
        {
            // Keeps at least the peak use and removes at most numEntiresToRemove entries. A peak
            // of 50 with 2100 entries keeps 100; a peak of 50 with 500 entries keeps 50.
            int offset = Math.Max(_maxPoolIndex, _listAABB.Count - _numEntriesToRemove);

            while (_listAABB.Count > offset)
            {
                _listAABB.RemoveAt(offset);
            }

            _maxPoolIndex = 0;
            _numCleans = 0;
        }

        _nextPoolIndex = 0;
    }

    /// <summary>
    /// Discards every entry. Boxes already handed out keep their values, but the pool no longer
    /// reuses them.
    /// </summary>
    public void ClearPool()
    {
        _nextPoolIndex = 0;
        _listAABB.Clear();
    }
}
