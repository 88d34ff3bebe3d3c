/*
 * Pools scene components resolved from a Ninject kernel and tells each one when it enters or
 * leaves the pool. The constructor prefills the idle stack with startCapacity instances, each
 * already notified through OnPutToPool. Get and GetTop reuse the newest idle instance or resolve a
 * new one, call OnGetFromPool and register it as active. Put lets the base cache or destroy the
 * item and then calls OnPutToPool. Enumerating the pool yields only the active items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ninject;
using Ninject.Syntax;
using Planet.View.SFX;
using Uniject;
using Object = UnityEngine.Object;

namespace Planet.Tools.Pool
{
    /// <remarks>
    /// In case pool must be resized down and obj count exceeds new max obj amount, other objects are destroyed as they are returned to pool.
    /// </remarks>
    public class GameObjectPool<T> : PoolBase<T>, IEnumerable<T> where T : ITestableComponent, IPoolable
    {
        private readonly IKernel _kernel;

        public GameObjectPool(IKernel kernel, uint startCapacity, uint maxCapacity) : base(startCapacity, maxCapacity)
        {
            _kernel = kernel;

            for (var i = 0; i < startCapacity; i++)
            {
                var obj = _kernel.Get<T>();
                obj.OnPutToPool();
                Cache.Push(obj);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ActiveItems.GetEnumerator();
        }

        #region Public

        public List<T> All
        {
            get
            {
                // Idle items come first, in stack order, followed by the active ones in hand-out
                // order.
                var items = new List<T>(Cache);
                items.AddRange(ActiveItems);
                return items;
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return ActiveItems.GetEnumerator();
        }

        public override T Get()
        {
            var item = GetItem();
            OnGet(item);
            return item;
        }

        /// <summary>
        /// Works like Get, but reports through newlyCreated whether the kernel had to resolve a new
        /// instance because the idle stack was empty.
        /// </summary>
        public T Get(out bool newlyCreated)
        {
            T item;
            if (Cache.Count > 0)
            {
                item = Cache.Pop();
                newlyCreated = false;
            }
            else
            {
                item = _kernel.Get<T>();
                newlyCreated = true;
            }

            item.OnGetFromPool();
            OnGet(item);
            return item;
        }

        /// <summary>
        /// Registers the item at the front of the active list, so PutFirst returns it before older
        /// items.
        /// </summary>
        public override T GetTop()
        {
            var item = GetItem();
            OnGetTop(item);
            return item;
        }

        public override void Put(T obj)
        {
            base.Put(obj);
            obj.OnPutToPool();
        }

        #endregion

        #region Protected

        protected override void Destroy(T obj)
        {
            // Destroys the underlying scene object before the base hook runs.
            obj.Obj.Destroy();
            base.Destroy(obj);
        }

        #endregion

        #region Private region

        private T GetItem()
        {
            var item = Cache.Count > 0 ? Cache.Pop() : _kernel.Get<T>();
            item.OnGetFromPool();
            return item;
        }

        #endregion
    }
}
