/*
 * A toolbox window that hosts a Palette and re-raises the palette's button clicks and long presses
 * as its own events. The constructor gives the factory to the palette before anything can add
 * buttons. Subclasses fill the palette through AddToolButtonsToPalette and can override the On
 * methods to react to button input.
 */
using System;
using System.Collections.Generic;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.View.Factory;
using Planet.View.Shared.ToolButton;
using Planet.View.UIRootInheritor;
using Planet.View.Game.HotbarView;
using Uniject;

namespace Planet.View.Game.Toolbox
{
    internal class PaletteToolboxWindowView : ToolboxWindowView, IPaletteToolboxWindowViewBase
    {
        [Specify("BackgroundInner/Palette", CreateIfMissing = true)]
        private Palette _palette;

        public PaletteToolboxWindowView(TestableGameObject obj, IUIRootInheritor uiRoot, IHotbarView hotbarView, IToolButtonFactory toolButtonFactory) : base(obj, uiRoot, hotbarView)
        {
            Palette.SetToolButtonFactory(toolButtonFactory);

            // Press progress from the palette is not relayed; only clicks and long presses reach
            // this view's listeners.
            Palette.ToolButtonClicked += ToolButtonOnClicked;
            Palette.ToolButtonLongPressed += PaletteOnToolButtonLongPressed;
        }

        public event Action<IToolButton> ToolButtonClicked;

        public event Action<IToolButton> ToolButtonLongPressed;

        /// <summary>
        /// By default the filter accepts only non-null stacks, and subclasses may replace it.
        /// </summary>
        protected System.Func<ItemStack, bool> Condition = item => item != null;

        protected Palette Palette
        {
            get { return _palette; }
        }

        private void PaletteOnToolButtonLongPressed(IToolButton toolButton)
        {
            OnToolButtonLongPressed(toolButton);
        }

        private void ToolButtonOnClicked(IToolButton toolButton)
        {
            OnToolButtonClicked(toolButton);
        }

        protected void AddToolButtonsToPalette(IList<InventorySlot> inventorySlots, bool changeableInventorySlots)
        {
            Palette.AddButtons(inventorySlots, changeableInventorySlots);
        }

        protected virtual void OnToolButtonClicked(IToolButton obj)
        {
            if (ToolButtonClicked != null)
                ToolButtonClicked(obj);
        }

        protected virtual void OnToolButtonLongPressed(IToolButton toolButton)
        {
            if (ToolButtonLongPressed != null)
                ToolButtonLongPressed(toolButton);
        }
    }
}
