/*
 * Pools any type the Ninject kernel can resolve, with no enter or leave callbacks. The constructor
 * resolves startCapacity items into the idle stack, and Get pops one or resolves a new one before
 * marking it active. GetTop is not supported.
 */
using System;
using Ninject;

namespace Planet.Tools.Pool
{
    /// <summary>
    /// Pool of <c>T</c> which can be anything 
    /// </summary>
    public class InterfacePool<T> : PoolBase<T>
    {
        private readonly IKernel _kernel;

        public InterfacePool(IKernel kernel, uint startCapacity = 0, uint maxCapacity = uint.MaxValue) : base(startCapacity, maxCapacity)
        {
            _kernel = kernel;

            for (var i = 0; i < startCapacity; i++)
            {
                var item = _kernel.Get<T>();
                Cache.Push(item);
            }
        }

        public override T Get()
        {
            var item = Cache.Count > 0 ? Cache.Pop() : _kernel.Get<T>();
            OnGet(item);
            return item;
        }

        public override T GetTop()
        {
            throw new NotSupportedException();
        }
    }
}
