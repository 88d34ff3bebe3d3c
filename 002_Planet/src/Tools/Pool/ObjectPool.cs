/*
 * Pools types built with a parameterless constructor. startCapacity instances are created, cached
 * and told OnPutToPool. Get reuses the newest cached item or creates one, and calls OnGetFromPool
 * before marking it active. GetTop is not supported.
 */
using System;

namespace Planet.Tools.Pool
{
    /// <summary>
    /// Object that can be created with 'new' operator
    /// </summary>
    public class ObjectPool<T> : PoolBase<T> where T : IPoolable, new()
    {
        public ObjectPool(uint startCapacity, uint maxCapacity) : base(startCapacity, maxCapacity)
        {
            for (var i = 0; i < startCapacity; i++)
            {
                var obj = new T();
                Cache.Push(obj);
                obj.OnPutToPool();
            }
        }

        public override T Get()
        {
            var item = Cache.Count > 0 ? Cache.Pop() : new T();
            item.OnGetFromPool();
            OnGet(item);
            return item;
        }

        public override T GetTop()
        {
            throw new NotSupportedException();
        }
    }
}
