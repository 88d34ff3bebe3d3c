/*
 * Hands out craft list items from a pool and keeps the items in use in a list. CreateCraftListItem
 * and CreateDummy each take an item from the pool, add a tool button only when the pool made a new
 * instance, and append the item to the list; the indexer, Length and enumeration all read that
 * list. ClearItems returns every item to the pool and empties the list; without it, new items are
 * appended after the old ones. Release drops both the pool and the list.
 */
namespace Planet.View.Factory.CraftListItemFactory
{
    using System.Collections;
    using System.Collections.Generic;
    using Model.Atlas;
    using Model.Craft;
    using Model.Inventory;
    using Ninject;
    using Planet.Tools.Extensions;
    using Planet.Tools.Pool;
    using Uniject;
    using Uniject.Interface;
    using Game.Toolbox.CraftWindow.Components.CraftListItem;
    using Planet.View.Shared.ToolButton;
    using UnityEngine;

    internal class CraftListItemFactory : IReleasable, IEnumerable, ICraftListItemFactory, IEnumerable<ICraftListItem>
    {
        /// <summary>
        /// Passed to the pool and used as the list's initial capacity.
        /// </summary>
        private const int Limit = 20;

        private readonly IAtlasResources _atlasResources;

        private readonly IToolButtonFactory _toolButtonFactory;

        /// <summary>
        /// Items handed out since the last ClearItems, in creation order; this list is what the
        /// indexer and the enumerator expose.
        /// </summary>
        private List<ICraftListItem> _list;

        private GameObjectPool<ICraftListItem> _listItemPool;

        public CraftListItemFactory(IKernel kernel, IAtlasResources atlasResources, IToolButtonFactory toolButtonFactory)
        {
            _atlasResources = atlasResources;
            _toolButtonFactory = toolButtonFactory;
            _listItemPool = new GameObjectPool<ICraftListItem>(kernel, 0, Limit);
            _list = new List<ICraftListItem>(Limit);
        }

        #region IEnumerable

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        public void ClearItems()
        {
            _listItemPool.PutAll();
            _list.Clear();
        }

        public ICraftListItem CreateCraftListItem(ITransform parent, string name, int itemCount, IRecipe recipe,
                                                  bool canBeCrafted, float size, UIScrollView uiScrollView)
        {
            bool newInstance;

            ICraftListItem tCraftListItem = _listItemPool.Get(out newInstance);

            // Only fresh instances get a tool button; reused items keep the one from their first
            // creation.
            if (newInstance)
            {
                IToolButton button = _toolButtonFactory.CreateToolButton<IToolButton>(tCraftListItem.Obj.Transform,
                                                                                      "ToolButton", 0, false);
                tCraftListItem.SetToolButton(button);
            }

            // Initialize runs on every call, so a reused item is set up again with the new recipe,
            // count and parent.
            tCraftListItem.Initialize(recipe, _atlasResources.NGUIAtlas, size,
                                      itemCount, canBeCrafted, parent, name, uiScrollView);

            _list.Add(tCraftListItem);

            tCraftListItem.SetLocalPosition(new Vector3(0,-1, 0));

            return tCraftListItem;
        }

        public ICraftListItem CreateDummy(ITransform parent)
        {
            // Adds a tool button only to new instances; pooled entries keep theirs.
            bool newInstance;

            ICraftListItem tCraftListItem = _listItemPool.Get(out newInstance);

            if (newInstance)
            {
                IToolButton button = _toolButtonFactory.CreateToolButton<IToolButton>(tCraftListItem.Obj.Transform,
                                                                                      "ToolButton", new InventorySlot(0), null);

                tCraftListItem.SetToolButton(button);
            }

            // Dummies get no recipe but are still listed, so they count in Length and appear in
            // enumeration.
            _list.Add(tCraftListItem);

            return tCraftListItem;

        }

        public IEnumerator<ICraftListItem> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        #region ICraftListItemFactory Members

        public ICraftListItem this[int key]
        {
            // The index follows creation order since the last ClearItems; an index out of range
            // throws.
            get { return _list[key]; }
        }

        public int Length
        {
            get { return _list.Count; }
        }

  

        #endregion

        #region IReleasable Members

        public IList<IReleasable> Release()
        {
            // Returns no releasables of its own; any later member call reaches a null list or
            // pool.
            _list = null;
            _listItemPool = null;
            return null;
        }

        #endregion
    }
}
