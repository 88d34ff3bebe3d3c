/*
 * Creates rented-chunk list rows without pooling. Each call resolves a fresh IChunkListItem from
 * the Ninject kernel, copies the chunk's remaining rent time onto it and keeps it in a private
 * list. The Put methods destroy the game objects of rows taken from the whole list, its front or
 * its back. Enumeration walks a copy of that list. Initialize replaces the base pool with this
 * list and must run before any other member.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Planet.Model.Options;
using Planet.View.Game.Shared.ListItem;
using Planet.View.Game.Windows.ListWindows.RentedChunksListWindow.ChunkListItem;
using Ninject;
using Uniject;

namespace Planet.View.Factory
{
	public class ChunkListItemFactory : ListItemFactory, IChunkListItemFactory
	{
		private List<IChunkListItem> _chunkListItems;

		public ChunkListItemFactory(IKernel kernel) : base(kernel) { }

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this._chunkListItems.Cast<IListItem>().ToList().GetEnumerator();
		}

		public override IEnumerator<IListItem> GetEnumerator()
		{
			// The list is copied with ToList, so destroying rows while enumerating does not
			// invalidate the enumerator.
			return this._chunkListItems.Cast<IListItem>().ToList().GetEnumerator();
		}

		public override void Initialize()
		{
			this._chunkListItems = new List<IChunkListItem>();
		}

		public override IListItem CreateListItem(ITransform parent, string name, string text, object value, Enums.View.FontType fontType, UIScrollView uiScrollView, bool putToTop = false)
		{
			IChunkListItem listItem = this.Kernel.Get<IChunkListItem>();
			listItem.Initialize(parent, name, text, value, fontType, uiScrollView);

			// value must be an IRentedChunk; any other type throws InvalidCastException here.
			var chunk = (IRentedChunk)value;
			listItem.RentTimeLeft = chunk.TimeLeft;

			this._chunkListItems.Add(listItem);
			return listItem;
		}

		public override int Count
		{
			get
			{
				return this._chunkListItems.Count;
			}
		}

		public override void PutAll()
		{
			for (int i = 0; i < this._chunkListItems.Count; ++i)
			{
				this._chunkListItems[i].Obj.Destroy();
				this._chunkListItems[i] = null;
			}
			this._chunkListItems.Clear();
		}

		public override void PutFirst(int count)
		{
			for (int i = 0; i < count; ++i)
			{
				if (this._chunkListItems.Count == 0)
					break;
				this._chunkListItems[0].Obj.Destroy();
				this._chunkListItems.RemoveAt(0);
			}
		}

		public override void PutLast(int count)
		{
			for (int i = 0; i < count; ++i)
			{
				if (this._chunkListItems.Count == 0)
					break;
				this._chunkListItems[this._chunkListItems.Count - 1].Obj.Destroy();
				this._chunkListItems.RemoveAt(this._chunkListItems.Count - 1);
			}
		}
	}
}
