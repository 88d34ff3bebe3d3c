/*
 * Supplies pooled icon list rows from a GameObjectPool of IIconListItem, taking from the top or in
 * the usual way depending on putToTop, and hands them back through the pool's Put methods. When a
 * row's value is a Couple of EnemyInfo and Vector2i, the skin service picks the icon sprite from
 * the enemy's skin id. Initialize builds this pool in place of the base one, so it must run before
 * anything else.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Planet.Service.Skin;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.Tools.Pool;
using Planet.View.Game.Shared.ListItem;
using Planet.View.Game.Shared.ListItem.IconListItem;
using Ninject;
using Uniject;

namespace Planet.View.Factory.IconListItemFactory
{
	internal class IconListItemFactory : ListItemFactory, IIconListItemFactory
	{
		private readonly ISkinService _skinService;
		private GameObjectPool<IIconListItem> _listItemPool;

		public IconListItemFactory(IKernel kernel, ISkinService skinService)
			: base(kernel)
		{
			this._skinService = skinService;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this._listItemPool.GetEnumerator();
		}

		public override int Count
		{
			get
			{
				return this._listItemPool.Count;
			}
		}

		public override IEnumerator<IListItem> GetEnumerator()
		{
			return this._listItemPool.Cast<IListItem>().ToList().GetEnumerator();
		}

		public override IListItem CreateListItem(ITransform parent, string name, string text, object value, Enums.View.FontType fontType, UIScrollView uiScrollView, bool putToTop = false)
		{
			IIconListItem listItem = putToTop ? this._listItemPool.GetTop() : this._listItemPool.Get();
			listItem.Initialize(parent, name, text, value, fontType, uiScrollView);

			// The as cast yields null for any other value type instead of throwing, and the icon
			// sprite is then not set by this factory.
			var tuple = value as Couple<Model.Network.Multiplayer.EnemyInfo, Vector2i>;
			if (tuple != null)
			{
				listItem.SetIconSpriteName(this._skinService.GetSkinPackSpriteNameBySkinId(tuple.First.SkinId));
			}

			return listItem;
		}

		public override void Initialize()
		{
			this._listItemPool = new GameObjectPool<IIconListItem>(this.Kernel, 5, 40);
		}

		public override void PutAll()
		{
			this._listItemPool.PutAll();
		}

		public override void PutFirst(int count)
		{
			this._listItemPool.PutFirst(count);
		}

		public override void PutLast(int count)
		{
			this._listItemPool.PutLast(count);
		}
	}
}
