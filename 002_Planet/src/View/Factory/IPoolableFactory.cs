/*
 * Generic factory over pooled, testable, releasable items. The items can be enumerated and
 * returned one at a time with Put or all together with PutAll.
 */
using System.Collections.Generic;
using Planet.Tools.Pool;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Factory
{
    public interface IPoolableFactory<T> : IReleasable,
                                           IEnumerable<T>,
                                           IFactory<T>
        where T : IPoolable,
                  ITestableComponent,
                  IReleasable
    {
        void PutAll();

        void Put( T item );
    }
}
