/*
 * Displays inventory slots as a grid of tool buttons inside a scroll view and relays their input.
 * SetToolButtonFactory must be called before AddButtons. AddButtons creates one button per slot
 * and keeps them in _toolButtons in slot order, and UpdateSlot, SelectButton and Refresh then
 * address buttons by that index. Press and long-press events are passed on only for buttons that
 * hold an item stack, while clicks always pass. Initialize sets the grid layout and arranges a
 * one-time alignment of the grid once the scroll view reports its drag amount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Model.Inventory;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory;
using Planet.View.Shared.ToolButton;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Assets.Scripts.Tools.NGUIExtensions;

namespace Planet.View.Game.Toolbox
{
    internal class Palette : TestableComponent
    {
        [Specify("ScrollView/ItemsGrid")]
        private UIGrid _itemsGrid;

        [Specify("ScrollView")]
        private UIPanel _panel;

        [Specify("ScrollBar")]
        private UIScrollBar _scrollBar;

        [Specify("ScrollView")]
        private UIScrollViewAdv _scrollView;

        private IToolButtonFactory _toolButtonFactory;
        /// <summary>
        /// Buttons are kept in creation order, so the list index equals the slot position; this
        /// class only appends to the list and never removes from it.
        /// </summary>
        private readonly List<IToolButton> _toolButtons = new List<IToolButton>();

        public Palette(TestableGameObject obj) : base(obj)
        {
        }

        public float CellSize
        {
            get { return ItemsGrid.cellHeight; }
            // Sets a square cell and makes each existing button one unit smaller, so 64 gives 64
            // by 64 cells and 63 by 63 buttons; buttons added later are not rescaled by this
            // setter.
            set
            {
                ItemsGrid.cellHeight = ItemsGrid.cellWidth = value;
                for (int i = 0; i < _toolButtons.Count; i++)
                {
                    _toolButtons[i].Scale = new Vector2(value - 1, value - 1);
                }
            }
        }


        public int ItemsCount
        {
            get
            {
                return _toolButtons.Count;
            }
        }

        public UIGrid ItemsGrid
        {
            get { return _itemsGrid; }
        }

        public UIPanel Panel
        {
            get { return _panel; }
        }

        public UIScrollBar ScrollBar
        {
            get { return _scrollBar; }
        }

        public Vector3 ScrollBarScale
        {
            // Yields zero when the scroll bar is absent, because a missing Unity object tests
            // false.
            get { return ScrollBar ? (Vector3)ScrollBar.foregroundWidget.GetVector2Scale() : Vector3.zero; }
        }

        public float ScrollBarsXScale
        {
            get { return ScrollBar.backgroundWidget.width; }
        }

        public UIScrollViewAdv ScrollView
        {
            get { return _scrollView; }
        }

        public void AddButtons(IList<InventorySlot> inventorySlots, bool changeableInventorySlots)
        {
            for (var i = 0; i < inventorySlots.Count; i++)
            {
                // A null entry is replaced by an empty slot carrying its own index, so every
                // position still gets a button.
                var inventorySlot = inventorySlots[i] ?? new InventorySlot(i);
                // The button name is the index padded to four digits, so 7 becomes 0007;
                // changeableInventorySlots decides whether the button processes press events.
                var toolButton =
                    _toolButtonFactory.CreateToolButton<IToolButton>(new UnityTransform(ItemsGrid.gameObject),
                        i.ToString("0000"), inventorySlot, ScrollView, processingPressedEvent: changeableInventorySlots);
                _toolButtons.Add(toolButton);

                toolButton.Clicked += ToolButtonOnClicked;
                toolButton.LongPress += ToolButtonOnLongPress;
                toolButton.Pressed += ToolButtonOnPressed;
            }
        }

        public event Action<IToolButton> ToolButtonLongPressed;
        public event Action<IToolButton> ToolButtonClicked;
        public event Action<IToolButton, float> ToolButtonPressed;

        private void ToolButtonOnPressed(IToolButton toolButton, float progress)
        {
            // Empty buttons never report press progress.
            if (toolButton.ItemStack != null)
                OnToolButtonPressed(toolButton, progress);
        }

        private void ToolButtonOnClicked(IToolButton toolButton)
        {
            // Unlike press and long press, clicks are forwarded even for buttons with no item
            // stack.
            OnToolButtonClicked(toolButton);
        }

        private void ToolButtonOnLongPress(IToolButton toolButton)
        {
            if (toolButton.ItemStack != null)
                OnToolButtonLongPressed(toolButton);
        }

        private void OnToolButtonLongPressed(IToolButton toolButton)
        {
            if (ToolButtonLongPressed != null)
                ToolButtonLongPressed(toolButton);
        }

        private void OnToolButtonPressed(IToolButton toolButton, float progress)
        {
            if (ToolButtonPressed != null)
                ToolButtonPressed(toolButton, progress);
        }

        public void Initialize(int maxItemsPerLine)
        {
            ItemsGrid.maxPerLine = maxItemsPerLine;
            ItemsGrid.Reposition();
            // The handler unsubscribes itself, so each Initialize call aligns the grid only once.
            _scrollView.DragAmountSet += ScrollViewOnDragAmountSet;
        }

        private void ScrollViewOnDragAmountSet()
        {
            _scrollView.DragAmountSet -= ScrollViewOnDragAmountSet;
            // Moves the grid to the x of the panel's clip region with y and z at zero, then resets
            // the scroll so the first items show.
            ItemsGrid.transform.localPosition = new Vector3(Panel.baseClipRegion.x, 0, 0);
            ResetPosition();
        }

        public void ResetPosition()
        {
            ScrollView.ResetPosition();
        }

        protected virtual void OnToolButtonClicked(IToolButton toolButton)
        {
            if (ToolButtonClicked != null)
                ToolButtonClicked(toolButton);
        }

        public void SetToolButtonFactory(IToolButtonFactory toolButtonFactory)
        {
            _toolButtonFactory = toolButtonFactory;
        }

        public void UpdateSlot(int slot, Model.Map.Item.ItemStack itemStack)
        {
            // Before AddButtons has run there are no buttons and the call is ignored; after that,
            // slot must be a valid index.
            if (_toolButtons.Count == 0)
                return;

            var toolButton = _toolButtons[slot];
            toolButton.Reinitialize(itemStack);
        }

        public void SelectButton(int slot, bool selected)
        {
            if (_toolButtons.Count == 0)
                return;

            var toolButton = _toolButtons[slot];
            toolButton.Selected = selected;
        }

        public void Refresh(IList<InventorySlot> inventorySlots)
        {
            // Walks only the buttons that already exist and creates none, so slots beyond
            // ItemsCount are not shown. Buttons past the end of the slot list are cleared: with 36
            // buttons and 30 slots, buttons 30 to 35 are cleared.
            for (int i = 0; i < ItemsCount; i++)
            {
                var toolButton = _toolButtons[i];

                if (i > inventorySlots.Count - 1)
                {
                    toolButton.Clear();
                    continue;
                }

                var toolButton1 = i < _toolButtons.Count
                                      ? _toolButtons[i]
                                      : _toolButtonFactory.CreateToolButton<IToolButton>(
                                          new UnityTransform(ItemsGrid.gameObject), "ToolButton");
                toolButton = toolButton1;
                var item = inventorySlots[i].ItemStack;
                toolButton.Reinitialize(item);
                // The button takes the slot's own Index, which need not match its position in the
                // list.
                toolButton.SetIndex(inventorySlots[i].Index);
            }
        }
    }
}
