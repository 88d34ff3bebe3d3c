/*
 * Holds the bookkeeping shared by the pools: Cache is a stack of idle items and ActiveItems lists
 * handed-out items in hand-out order. Derived classes fill Cache, implement Get and GetTop, and
 * call OnGet or OnGetTop so each item is tracked. Put moves an item from the active list back to
 * the idle stack. MaxCapacity bounds only the idle stack, and items returned beyond it go to
 * Destroy, which does nothing here.
 */
using System;
using System.Collections.Generic;

namespace Planet.Tools.Pool
{
    /// <summary>
    /// Pool of items of type <c>T</c>
    /// </summary>
    public abstract class PoolBase<T>
    {
        protected readonly List<T> ActiveItems;
        protected readonly Stack<T> Cache;
        /// <summary>
        /// Limits idle items only. Resize changes this limit without touching items already cached,
        /// and Put enforces the new limit as items return.
        /// </summary>
        protected uint MaxCapacity;
        protected uint StartCapacity;

        protected PoolBase(uint startCapacity, uint maxCapacity)
        {
            if (startCapacity > maxCapacity)
            {
                throw new ArgumentException("Start capacity larger than maximum capacity");
            }
            StartCapacity = startCapacity;
            MaxCapacity = maxCapacity;
            Cache = new Stack<T>((int) startCapacity);
            ActiveItems = new List<T>();
        }

        #region Public

        #region Unit tests

        public void Resize(uint newCapacity)
        {
            MaxCapacity = newCapacity;
            if (StartCapacity > MaxCapacity)
            {
                StartCapacity = MaxCapacity;
            }
        }

        public int Count
        {
            get { return ActiveItems.Count; }
        }

        #endregion

        public abstract T Get();
        public abstract T GetTop();

        public virtual void Put(T obj)
        {
            // A repeated return is ignored with a warning, so one instance does not sit on the
            // stack twice.
            if (Cache.Contains(obj))
            {
                Logger.LogWarning(string.Format("Cache already contains {0}", obj));
                return;
            }
            ActiveItems.Remove(obj);
            // With MaxCapacity 10 and ten items already idle, any further returned item goes to
            // Destroy instead of the stack.
            if (Cache.Count < MaxCapacity)
            {
                Cache.Push(obj);
            }
            else
            {
                Destroy(obj);
            }
        }

        public void PutAll()
        {
            // The list is copied first because Put removes entries from ActiveItems while the loop
            // runs.
            var items = new List<T>(ActiveItems);
            for (var i = 0; i < items.Count; i++)
            {
                Put(items[i]);
            }
        }

        public void PutFirst(int count)
        {
            if (count > ActiveItems.Count)
            {
                throw new IndexOutOfRangeException("count > ActiveItems.Count");
            }
            var items = new List<T>(ActiveItems);
            for (var i = 0; i < count; i++)
            {
                Put(items[i]);
            }
        }

        public void PutLast(int count)
        {
            if (count > ActiveItems.Count)
            {
                throw new IndexOutOfRangeException("count > ActiveItems.Count");
            }
            var items = new List<T>(ActiveItems);
            // Walks backwards from the end: with 5 active items and count 2, indices 4 and 3 are
            // returned, newest first.
            for (var i = items.Count - 1; i >= items.Count - count; i--)
            {
                Put(items[i]);
            }
        }

        #endregion

        #region Protected

        protected virtual void Destroy(T obj)
        {
        }

        protected void OnGet(T obj)
        {
            ActiveItems.Add(obj);
        }

        protected void OnGetTop(T obj)
        {
            ActiveItems.Insert(0, obj);
        }

        #endregion
    }
}
