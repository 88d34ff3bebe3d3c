/*
 * Base list row factory backed by a single GameObjectPool of IListItem. CreateListItem takes a row
 * from the pool and initializes it with its parent, text, value and font, and PutAll, PutFirst and
 * PutLast hand rows back. The pool exists only after Initialize, so every other member throws
 * NullReferenceException before that call.
 */
using System.Collections;
using System.Collections.Generic;
using Planet.Tools.Pool;
using Planet.View.Game.Shared.ListItem;
using Ninject;
using Uniject;

namespace Planet.View.Factory
{
	public class ListItemFactory : IListItemFactory
	{
		protected readonly IKernel Kernel;
		/// <summary>
		/// A subclass that overrides Initialize without calling base never creates this pool and
		/// must override every member that uses it.
		/// </summary>
		private GameObjectPool<IListItem> _listItemPool;

		public ListItemFactory(IKernel kernel)
		{
			this.Kernel = kernel;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this._listItemPool.GetEnumerator();
		}

		public virtual void Initialize()
		{
			this._listItemPool = new GameObjectPool<IListItem>(this.Kernel, 5, 40);
		}

		public virtual int Count
		{
			get
			{
				return this._listItemPool.Count;
			}
		}

		public virtual IListItem CreateListItem(ITransform parent, string name, string text, object value, Enums.View.FontType fontType, UIScrollView uiScrollView, bool putToTop = false)
		{
			IListItem listItem = putToTop ? this._listItemPool.GetTop() : this._listItemPool.Get();
			listItem.Initialize(parent, name, text, value, fontType, uiScrollView);

			return listItem;
		}

		public virtual IEnumerator<IListItem> GetEnumerator()
		{
			return this._listItemPool.GetEnumerator();
		}

		public virtual void PutAll()
		{
			this._listItemPool.PutAll();
		}

		public virtual void PutFirst(int count)
		{
			this._listItemPool.PutFirst(count);
		}

		public virtual void PutLast(int count)
		{
			this._listItemPool.PutLast(count);
		}
	}
}
