/*
 * Shows inventory slots in a palette window and sizes its grid once the background first reports a
 * change. Initialize stores the slots and refreshes the palette. The constructor hooks the
 * background change event. The first firing of that event adds tool buttons for the stored slots
 * and computes the cell size and column count. Initialize should run before that first change,
 * because CalculateSize reads the stored list.
 */
using System.Collections.Generic;
using static Planet.Enums.LangResources;
using Planet.View.UIRootInheritor;
using Planet.View.Factory;
using Planet.View.Game.HotbarView;
using Planet.View.Game.Toolbox;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Planet.View.Shared.ToolButton;
using Planet.Model.Inventory;

namespace Planet.Game.Toolbox.InventoryWindowView
{
    internal class InventoryWindowView : PaletteToolboxWindowView, IInventoryWindowView
    {
        /// <summary>
        /// Passed to AddToolButtonsToPalette. It stays false unless a subclass sets it.
        /// </summary>
        protected bool ChangeableInventorySlots;
        private IList<InventorySlot> _items;
        public InventoryWindowView([Resource("Prefabs/View/Game/Toolbox/InventoryWindow", ScenePath = "UI Root/Game/Toolbox")] TestableGameObject obj, IUIRootInheritor uiRoot, IHotbarView hotbarView, IToolButtonFactory toolButtonFactory) 
            : base(obj, uiRoot, hotbarView, toolButtonFactory)
        {
            Background.onChange += BackgroundOnChange;
        }

        public void Initialize(IList<InventorySlot> inventorySlots)
        {
            _items = inventorySlots;
            Palette.Refresh(inventorySlots);
        }

        /// <summary>
        /// Does nothing in this class; subclasses can override it.
        /// </summary>
        public virtual void SelectSlot(int slot) {}

        protected virtual void BackgroundOnChange()
        {
            // Unsubscribes first, so the layout is computed only on the first change.
            Background.onChange -= BackgroundOnChange;
            CalculateSize();
        }

        protected override void UpdateLocalization()
        {
            Label.text = Planet.Enums.LangResources.Game.Inventory;
        }

        private void CalculateSize()
        {
            AddToolButtonsToPalette(_items, ChangeableInventorySlots);
            int topHeight = TopStrip.height + Mathf.Abs(TopStrip.topAnchor.absolute);
            // Removes the top strip and the palette's vertical anchor insets (bottom absolute
            // minus top absolute) from the inner height.
            int otherHeight = BackgroundInner.height - topHeight - (-Palette.Panel.topAnchor.absolute + Palette.Panel.bottomAnchor.absolute);
            int otherWidth = BackgroundInner.width - (Mathf.Abs(Palette.Panel.leftAnchor.absolute) + Mathf.Abs(Palette.Panel.rightAnchor.absolute));
            var p = new Vector2(otherWidth, otherHeight);
            // x is the side of a square cell that would tile the area exactly: 400x300 with 12
            // items gives sqrt(10000) = 100. If that beats the current cell size, cells grow to it
            // and columns = floor(400/100) = 4; otherwise the current size is kept.
            float x = Mathf.Sqrt(p.x * p.y / Palette.ItemsCount);
            int count;
            if (x > Palette.CellSize)
            {
                count = Mathf.FloorToInt(p.x / x);
                Palette.CellSize = x;
            }
            else
            {
                count = Mathf.FloorToInt(p.x / Palette.CellSize);
            }
            Palette.Initialize(count);
        }
    }
}
