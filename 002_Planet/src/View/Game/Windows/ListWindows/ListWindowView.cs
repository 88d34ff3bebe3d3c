/*
 * A scrolling list window that pages a model's items through a list item factory, with at most two
 * pages of 25 items loaded at once. Reaching the bottom appends the next page and trims from the
 * top; this happens on the scroll view's event or when a scroll bar drag ends at 1. Reaching the
 * top drops the last page and adds the page before the loaded window. _skipCount tracks where the
 * window is. Initialize must run before Refresh or any scrolling, because those read Model.
 * Subclasses supply the labels and click handling.
 */
using System;
using System.Linq;
using Planet.Ads;
using Planet.Enums;
using Planet.Model.View.Game.Windows.ListWindows;
using Planet.Tools;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory;
using Planet.View.Game.Shared.ListItem;
using Planet.View.UIRootInheritor;
using Uniject;
using Uniject.Impl;
using System.Collections.Generic;
using Planet.Enums.View;

namespace Planet.View.Game.Windows.ListWindows
{
    public abstract class ListWindowView : OffsettableView, IListWindowView
    {
        [Specify("BlockingCollider")]
        private UIWidget _blockingCollider;

        [Specify("Background/CancelButton")]
        protected UIButtonAdv CancelButton;

        [Specify("ScrollView/Container")]
        private UnityEngine.GameObject _container;

        [Specify("Background/TitleLabel")]
        protected UILabel TitleLabel;

        [Specify("Background/ActionButton")]
        protected UIButtonAdv ActionButton;

        [Specify("Background/InfoLabel")]
        protected UILabel InfoLabel;

        [Specify("ScrollBar")]
        private UIScrollBar _uiScrollBar;

        [Specify("ScrollView")]
        private UIScrollViewAdv _uiScrollView;

        [Specify("Background")]
        private UISprite _background;

        /// <summary>
        /// Page size and the number of pages kept loaded; with 25 and 2, at most 50 items stay
        /// created.
        /// </summary>
        private const int MaxVisibleItems = 25;
        private const int MaxVisibleSetOfItems = 2;
        private readonly IListItemFactory _listItemFactory;
        private IListItem _firstItem;
        private IListItem _lastItem;
        private float _lastScrollBarValue;
        /// <summary>
        /// One more than the index of the last loaded page: after Initialize it is 1, meaning page
        /// 0 is loaded, and for a value n above 1 the loaded pages are n-2 and n-1.
        /// </summary>
        private int _skipCount;
        protected IListWindowViewModel Model;
        
        protected ListWindowView(TestableGameObject obj, IListItemFactory listItemFactory, IUIRootInheritor uiRoot) : base(obj)
        {

            _listItemFactory = listItemFactory;
            _listItemFactory.Initialize();

            CancelButton.Clicked += CancelButtonOnClicked;
            ActionButton.Clicked += ActionButtonOnClicked;

            _uiScrollView.TopReached += UIScrollViewOnTopReached;
            _uiScrollView.BottomReached += UIScrollViewOnBottomReached;

            //Не можем использовать _uiScrollBar.onChange.Add, так как он добавляет делегат в самое начало списка,
            //и только после него вызывается UIScrollView:RestrictWithinBounds, что не даёт сделать адекватную проверку через mdh.value.
#pragma warning disable 618
            EventDelegate.Add(_uiScrollBar.onChange, UIScrollBarOnChange);
#pragma warning restore 618
            _uiScrollBar.onDragFinished += UIScrollBarOnDragFinished;

            _blockingCollider.SetUnifiedAnchor(uiRoot.Transform);
            // A click on the blocking collider, which is anchored to the UI root, cancels the
            // window the same way as the cancel button.
            UIEventListener.Get(_blockingCollider.gameObject).onClick += go => CancelButtonOnClicked();
        }

        protected abstract void UpdateLabelsAfterRefresh();

        public event Action ActionButtonClicked;

        public override void Close()
        {
            // Items go back to the factory before the window closes.
            _listItemFactory.PutAll();
            base.Close();
        }

        public void Initialize(IListWindowViewModel viewModel)
        {
            Model = viewModel;
            // Labels are updated only after the loaded items are returned and the model is reset.
            ResetModel();
            UpdateLabelsAfterRefresh();

            _skipCount = 1;

            AddBottomItems(Model.Items.Take(MaxVisibleItems));
            _uiScrollView.UpdatePosition();
        }

        public void Refresh()
        {
            ResetModel();
            UpdateLabelsAfterRefresh();

            // Reloads the two-page window that was showing: with _skipCount at 3 it skips 25 and
            // takes 50, restoring items 25 to 74. With only one page read, it reloads just the
            // first 25.
            if (_skipCount > 1)
                AddBottomItems(Model.Items.Skip(MaxVisibleItems * (_skipCount - 2)).Take(MaxVisibleItems * MaxVisibleSetOfItems));
            else
                AddBottomItems(Model.Items.Take(MaxVisibleItems));
            _uiScrollView.UpdatePosition();
        }

        private void ResetModel()
        {
            _listItemFactory.PutAll();
            Model.Reset();
            _lastItem = null;
        }

        public void ResetPosition()
        {
            _uiScrollView.ResetPosition();
        }

        private void CancelButtonOnClicked()
        {
            OnEscapePressed();
        }

        protected virtual void ListItemOnClicked(IListItem item)
        {
        }

        private void ActionButtonOnClicked()
        {
            OnActionButtonClicked();
        }

        private void UIScrollBarOnChange()
        {
            // UIProgressBar.current is the bar that is raising onChange, so this records the
            // scroll bar's latest value.
            _lastScrollBarValue = UIProgressBar.current.value;
        }

        private void UIScrollBarOnDragFinished()
        {
            // A drag that ends within 0.000001 of 1 or of 0 is treated like the scroll view
            // reaching the bottom or the top.
            if (UnityEngine.MathU.Abs(_lastScrollBarValue - 1f) < 0.000001f)
            {
                UIScrollViewOnBottomReached();
            }
            else if (UnityEngine.MathU.Abs(_lastScrollBarValue) < 0.000001f)
            {
                UIScrollViewOnTopReached();
            }
        }

        private void UIScrollViewOnBottomReached()
        {
            // Example with 80 items. From 1, skip 25 loads items 25 to 49 and sets the count to 2.
            // Next, skip 50 loads items 50 to 74 and sets it to 3; the factory now holds 75, so
            // the first 25 are put back, leaving 25 to 74.
            var skipCount = MaxVisibleItems * _skipCount;
            if (skipCount < Model.Items.ToArray().Length)
            {
                _skipCount++;
                AddBottomItems(Model.Items.Skip(skipCount).Take(MaxVisibleItems));
            }

            // Only the surplus over two pages is trimmed, taken from the top.
            if (_listItemFactory.Count > MaxVisibleItems * MaxVisibleSetOfItems)
                _listItemFactory.PutFirst(_listItemFactory.Count - MaxVisibleItems * MaxVisibleSetOfItems);
        }

        private void UIScrollViewOnTopReached()
        {
            // With two or fewer pages read, the window already starts at the first page, so there
            // is nothing above it.
            if (_skipCount - 2 <= 0)
                return;

            // Drops the bottom page, then loads the page just before the window: from 3, skip 0
            // reloads items 0 to 24 and the count becomes 2.
            _listItemFactory.PutLast(MaxVisibleItems);
            var skipCount = MaxVisibleItems * (_skipCount - 3);
            _skipCount--;
            // The page is reversed because each item is inserted before the current first one, so
            // the last one inserted, item 0 in the example, ends up on top.
            AddTopItems(Model.Items.Skip(skipCount).Take(MaxVisibleItems).Reverse());
        }

        protected virtual void OnActionButtonClicked()
        {
            if (ActionButtonClicked != null)
                ActionButtonClicked();
        }


        private void AddBottomItems(IEnumerable<Couple<string, object>> itemList)
        {
            // New items chain after whatever the factory already holds; if it holds none, the
            // first new item is placed without a predecessor.
            _lastItem = _listItemFactory.LastOrDefault();

            foreach (var item in itemList)
            {
                var listItem = _listItemFactory.CreateListItem(new UnityTransform(_container), item.First, item.First, item.Second,
                    FontType.Unity,
                    _uiScrollView, false);
                if (_lastItem != null)
                    listItem.SetAfter(_lastItem);
                _lastItem = listItem;

                // Items the model rejects are still created and keep their place in the chain, but
                // they get no click handler.
                if (!Model.IsValid(item.Second))
                {
                    continue;
                }

                SubscribeListItem(listItem);
            }
            _uiScrollView.StopScroll();
        }

        private void AddTopItems(IEnumerable<Couple<string, object>> itemList)
        {
            // First() expects at least one item to be loaded when new items are placed above.
            _firstItem = _listItemFactory.First();

            foreach (var item in itemList)
            {
                var listItem = _listItemFactory.CreateListItem(new UnityTransform(_container), item.First, item.First, item.Second,
                    FontType.Unity,
                    _uiScrollView, true);
                listItem.SetBefore(_firstItem);
                _firstItem = listItem;

                if (!Model.IsValid(item.Second))
                {
                    continue;
                }

                SubscribeListItem(listItem);
            }
            _uiScrollView.StopScroll();
        }

        protected virtual void SubscribeListItem(IListItem listItem)
        {
            listItem.Clicked += ListItemOnClicked;
        }

        protected override void UpdateLocalization()
        {
            CancelButton.Label.text = LangResources.Windows.Cancel;
        }

        /// <summary>
        /// Only the background is offset for ads, whatever the direction.
        /// </summary>
        protected override List<OriginalAnchor> GetOriginalAnchors(AdsManager.OffsetDirection offsetDirection)
        {
            return new List<OriginalAnchor> { new OriginalAnchor(_background, true) };
        }

        public override void SetOffset(int offset, AdsManager.OffsetDirection offsetDirection)
        {
            base.SetOffset(offset, offsetDirection);

            // Label anchors are recalculated after the base offset has moved the window.
            InfoLabel.ResetAndUpdateAnchors();
            TitleLabel.ResetAndUpdateAnchors();
            ActionButton.Label.ResetAndUpdateAnchors();
            CancelButton.Label.ResetAndUpdateAnchors();
        }
    }
}
