/*
 * Generic factory whose Create takes items from a GameObjectPool instead of building them, and
 * whose Put and PutAll return items to that pool. Release only lists the items the pool holds, as
 * IReleasable, without releasing them itself. Enumeration walks the same pool.
 */
using System.Collections;
using System.Collections.Generic;
using Planet.Tools.Pool;
using Ninject;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Factory
{
	public class PoolableFactory<T> : Factory<T>, IPoolableFactory<T> where T : ITestableComponent, IPoolable, IReleasable
	{
		private readonly GameObjectPool<T> _itemPool;

		public PoolableFactory(IKernel kernel)
			: base(kernel)
		{
			this._itemPool = new GameObjectPool<T>(kernel, 0, 40);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		IList<IReleasable> IReleasable.Release()
		{
			var tableItems = new List<IReleasable>();
			foreach (T tableItem in this._itemPool.All)
			{
				tableItems.Add(tableItem);
			}
			return tableItems;
		}

		public IEnumerator<T> GetEnumerator()
		{
			return this._itemPool.GetEnumerator();
		}

		public override T Create()
		{
			return this._itemPool.Get();
		}

		public void Put(T item)
		{
			this._itemPool.Put(item);
		}

		public void PutAll()
		{
			this._itemPool.PutAll();
		}
	}
}
