/*
 * A clipped, scrollable recipe list: a UIPanel clips the Items transform that holds the rows, and
 * a UIScrollView scrolls it next to a scroll bar. Scale writes the panel clip region's size (z, w)
 * and Center writes its centre (x, y). Center also moves the items and the scroll bar and reads
 * Scale, so Initialize sets Scale before Center. Center's setter reads the first child of Items,
 * so at least one row must exist when it runs.
 */
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Toolbox.CraftWindow.Components
{
    public class CraftRecipesList : TestableComponent
    {
        /// <summary>
        /// _items, _panel and _uiScrollView are all bound to the same "Items" object.
        /// </summary>
        [Specify("Items")]
        private UnityEngine.Transform _items;

        [Specify("Items")]
        private UIPanel _panel;

        [Specify("ScrollBar")]
        private UIScrollBar _scrollBar;

        [Specify("Items")]
        private UIScrollView _uiScrollView;


        public Vector2 Center
        {
            get
            {
                return new Vector2(_panel.baseClipRegion.x, _panel.baseClipRegion.y);
            }

            set
            {
                _panel.baseClipRegion = new Vector4(value.x, value.y, _panel.baseClipRegion.z, _panel.baseClipRegion.w);

                // Offsetting by half a row height lines up the first row's top with the clip
                // region. GetChild(0) fails if Items has no children.
                float halfButtonHeight = _items.GetChild(0).GetComponent<UISprite>().height * 0.5f;
                _items.localPosition = new Vector3(_items.transform.localPosition.x, - value.y - halfButtonHeight);
                // The scroll bar sits to the right of the list, at the clip width plus BigMargin.
                _scrollBar.cachedTransform.localPosition = new Vector2(_items.localPosition.x + Tools.Tools.BigMargin + Scale.x, _items.transform.localPosition.y + halfButtonHeight);
            }
        }

        public ITransform Items
        {
            get { return new UnityTransform(_items.gameObject); }
        }

        public Vector2 Scale
        {
            get { return new Vector2(_panel.baseClipRegion.z, _panel.baseClipRegion.w); }
            set
            {
                _panel.baseClipRegion = new Vector4(_panel.baseClipRegion.x, _panel.baseClipRegion.y, value.x, value.y);
                // Both scroll bar widgets keep their width and take the new clip height.
                _scrollBar.backgroundWidget.SetVector2Scale(new Vector2(_scrollBar.backgroundWidget.width, value.y));
                _scrollBar.foregroundWidget.SetVector2Scale(new Vector2(_scrollBar.foregroundWidget.width, value.y)); 
            }
        }

        public Vector2 ScrollBarScale
        {
            get { return _scrollBar.foregroundWidget.GetVector2Scale(); }
        }

        public UIScrollView UIScrollView
        {
            get { return _uiScrollView; }
        }

        public CraftRecipesList(TestableGameObject obj) : base(obj)
        {
        }

        public void Initialize(Vector2 freeSpaceForList, Vector3 craftButtonTopRightCorner)
        {
            Scale = freeSpaceForList;
            // A centre of (w/2, -h/2) puts the clip region's top-left at the local origin; for
            // example, scale 200x300 gives a centre of (100, -150).
            Center = new Vector2(Scale.x * 0.5f, -Scale.y * 0.5f);
            // Places the list SmallMargin to the right of the craft button's top-right corner,
            // moved down by half the list height.
            this.SetLocalPosition(new Vector2(craftButtonTopRightCorner.x + Tools.Tools.SmallMargin, craftButtonTopRightCorner.y - Scale.y * 0.5f));
        }

        public void ResetDraggablePanel()
        {
            // Resets to the start position and then stops scrolling, so a rebuilt list begins at
            // its top.
            _uiScrollView.ResetPosition();
            _uiScrollView.StopScroll();
        }
    }
}
