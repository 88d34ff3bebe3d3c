/*
 * Drives the furnace window. It has three fixed buttons for the source, fuel and result slots, a
 * palette of the player's items, and fire and progress shutters that follow burn timing.
 * SetTileEntity binds a furnace tile entity and mirrors its slots into the buttons, updating again
 * on each notification from it; Close unbinds it. Selecting the source or fuel button decides
 * whether palette presses and Refresh target source or fuel. Item moves are not done here; they
 * are requested through TileEntitySlotClicked, and slot changes go out through NotifySlotUpdated
 * and FurnaceUpdated.
 */
using System;
using Planet.View.Shared.ToolButton;
using Planet.Model.Inventory;
using System.Collections.Generic;
using Planet.Controller;
using Planet.Model.Entity.TileEntity;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools;
using Uniject;
using UnityEngine;
using Planet.View.UIRootInheritor;
using Planet.View.Factory;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.HotbarView;
using Planet.Model.Map.Item;
using Uniject.Impl;

namespace Planet.View.Game.Toolbox.FurnaceWindow
{
    using static Planet.Enums.LangResources;
    using Tools = Planet.Tools.Tools;

    internal class FurnaceWindowView : PaletteToolboxWindowView, IFurnaceWindowView
    {
        private readonly IToolButton _fuel;
        private readonly IToolButton _result;
        private readonly IToolButton _source;
        private readonly ITimeController _timeController;
        private IFurnaceTileEntity _furnaceTileEntity;
        /// <summary>
        /// Full shutter scales captured in the constructor; Update shrinks from these and restores
        /// them when no process runs.
        /// </summary>
        private Vector2 _initialFireScale;
        private Vector2 _initialProgressArrowScale;
        /// <summary>
        /// Number of empty palette slots created on the first background change.
        /// </summary>
        private int _maxInventorySize;
        [Specify("BackgroundInner/RightSection")] private UISprite _rightSection;
        [Specify("BackgroundInner/RightSection/FurnaceSlots")]
        private UISprite _furnaceSlots;
        [Specify("BackgroundInner/RightSection/Description/Label")]
        private UILabel _description;
        [Specify("BackgroundInner/RightSection/FurnaceSlots/FireIcon/Shutter")]
        private UISprite _fireShutter;
        [Specify("BackgroundInner/RightSection/FurnaceSlots/ProgressArrow/Shutter")]
        private UISprite _progressArrowShutter;
        public FurnaceWindowView([Resource("Prefabs/View/Game/Toolbox/FurnaceWindow", ScenePath = "UI Root/Game/Toolbox")] TestableGameObject obj, IUIRootInheritor uiRoot, IHotbarView hotbarView, IToolButtonFactory toolButtonFactory, ITimeController timeController)
            : base(obj, uiRoot, hotbarView, toolButtonFactory)
        {
            _timeController = timeController;
            _source = toolButtonFactory.CreateToolButton<IToolButton>(new UnityTransform(_furnaceSlots.gameObject), 0.ToString("0000"), 0, false);
            _fuel = toolButtonFactory.CreateToolButton<IToolButton>(new UnityTransform(_furnaceSlots.gameObject), 1.ToString("0000"), 1, false);
            _result = toolButtonFactory.CreateToolButton<IToolButton>(new UnityTransform(_furnaceSlots.gameObject), 2.ToString("0000"), 2, false);
            // The handlers use the fields; the button that Clicked passes is ignored.
            _fuel.Clicked += a => ToolButtonOnClicked(_fuel, FurnaceButtonType.Fuel);
            _source.Clicked += a => ToolButtonOnClicked(_source, FurnaceButtonType.Source);
            _result.Clicked += a => ToolButtonOnClicked(_result, FurnaceButtonType.Result);
            Palette.ToolButtonPressed += PaletteOnToolButtonPressed;
            _initialFireScale = _fireShutter.GetVector2Scale(false);
            _initialProgressArrowScale = _progressArrowShutter.GetVector2Scale(false);
        }

        public event Action FurnaceUpdated;
        public event Action<ItemStack, FurnaceButtonType> NotifySlotUpdated;
        public event Action<IFurnaceTileEntity, int, int, bool, int> TileEntitySlotClicked;
        public override void Update()
        {
            base.Update();
            // Skipped until the view is enabled and a tile entity is bound.
            if (!enabled || _furnaceTileEntity == null)
            {
                return;
            }
            if (_furnaceTileEntity.FuelBurningProcess.IsActive)
            {
                var processTime = _timeController.Ticks - _furnaceTileEntity.FuelBurningProcess.StartProcessTime;
                var fullProcessTime = _furnaceTileEntity.FuelBurningProcess.FullProcessTime;
                // f is the remaining fraction: with 100 ticks total and 25 elapsed, f = 0.75, so
                // the fire shutter's height becomes 25% of its initial height and grows with
                // elapsed time.
                float f = (float)(fullProcessTime - processTime) / fullProcessTime;
                _fireShutter.SetVector2Scale(_initialFireScale.x, _initialFireScale.y - _initialFireScale.y * f);
            }
            else
            {
                _fireShutter.SetVector2Scale(_initialFireScale);
            }
            if (_furnaceTileEntity.ItemBurningProcess.IsActive)
            {
                var processTime = _timeController.Ticks - _furnaceTileEntity.ItemBurningProcess.StartProcessTime;
                var fullProcessTime = _furnaceTileEntity.ItemBurningProcess.FullProcessTime;
                float f = (float)(fullProcessTime - processTime) / fullProcessTime;
                // The arrow shutter's width is the remaining fraction: 40 of 160 ticks elapsed
                // leaves 0.75 of its initial width.
                _progressArrowShutter.SetVector2Scale(_initialProgressArrowScale.x * f, _initialProgressArrowScale.y);
            }
            else
            {
                _progressArrowShutter.SetVector2Scale(_initialProgressArrowScale);
            }
        }

        public void SetPreviewResult(ItemStack result, string description, bool preview)
        {
            if (result != null)
            {
                // A preview shows the result with a count of 0 and a value of 0.33 instead of 1.
                // The description is set even when result is null.
                _result.Reinitialize(result, preview ? (byte)0 : result.StackSize, preview ? 0.33f : 1f);
            }
            _description.text = description;
        }

        public void Initialize(int maxInventorySize)
        {
            _maxInventorySize = maxInventorySize;
            // Layout waits for the next background change, which builds the palette with this many
            // slots.
            Background.onChange += BackgroundOnChange;
        }

        public void Refresh(List<InventorySlot> fuelContents, List<InventorySlot> sourceContents)
        {
            // Shows the source contents while the source button is selected, otherwise the fuel
            // contents.
            Palette.Refresh(_source.Selected ? sourceContents : fuelContents);
        }

        public void SetTileEntity(ITileEntity tileEntity)
        {
            _furnaceTileEntity = (IFurnaceTileEntity)tileEntity;
            _furnaceTileEntity.NotifyUpdateTileEntity += FurnaceTileEntityOnNotifyUpdateTileEntity;
            // Result is handled first and Source last. Any value between them must be a slot the
            // switch handles, or it throws.
            for (var i = (int)SlotType.Result; i >= (int)SlotType.Source; i--)
            {
                FurnaceTileEntityOnNotifyUpdateTileEntity(i);
            }
        }

        public override void Close()
        {
            base.Close();
            // Reads _furnaceTileEntity, so SetTileEntity must have run first.
            _furnaceTileEntity.NotifyUpdateTileEntity -= FurnaceTileEntityOnNotifyUpdateTileEntity;
        }

        private void PaletteOnToolButtonPressed(IToolButton toolButton, float progress)
        {
            // The target is the source slot while the source button is selected, otherwise the
            // fuel slot.
            int slot = _source.Selected ? (int)SlotType.Source : (int)SlotType.Fuel;
            // A press is ignored when the target slot already holds a different item.
            if (_furnaceTileEntity[slot] != null && !_furnaceTileEntity[slot].IsItemEqual(toolButton.ItemStack))
            {
                return;
            }
            if (TileEntitySlotClicked != null)
            {
                // The count is stack size times press progress, rounded up and at least 1: 10
                // items at progress 0.25 give ceil(2.5) = 3.
                var n = (byte)Mathf.CeilToInt(toolButton.ItemStack.StackSize * progress);
                if (n == 0)
                {
                    n = 1;
                }
                // Passes false and a target slot, unlike OnTileEntitySlotClicked, which passes
                // true and -1.
                TileEntitySlotClicked(_furnaceTileEntity, toolButton.Index, n, false, (int)(_source.Selected ? SlotType.Source : SlotType.Fuel));
            }
        }

        private void FurnaceTileEntityOnNotifyUpdateTileEntity(int slot)
        {
            IToolButton toolButton;
            switch ((SlotType)slot)
            {
                case SlotType.Source: toolButton = _source; break;
                case SlotType.Fuel: toolButton = _fuel; break;
                case SlotType.Result: toolButton = _result; break;
                // Any slot number other than Source, Fuel or Result throws.
                default: throw new InvalidOperationException();
            }
            var itemStack = _furnaceTileEntity[slot];
            if (itemStack != null)
            {
                toolButton.Reinitialize(itemStack, itemStack.StackSize, 1f);
            }
            else
            {
                toolButton.Clear();
            }
            // With no result, a source change either clears the preview and description (empty
            // source) or notifies about the source. A result change notifies about the result, or
            // about the source once the result is empty.
            if (slot == (int)SlotType.Source && _furnaceTileEntity[(int)SlotType.Result] == null)
            {
                if (_furnaceTileEntity[(int)SlotType.Source] == null)
                {
                    _description.text = string.Empty;
                    _result.Clear();
                }
                else
                {
                    OnNotifySlotUpdated(_furnaceTileEntity[(int)SlotType.Source], FurnaceButtonType.Source);
                }
            }
            else if (slot == (int)SlotType.Result)
            {
                if (_furnaceTileEntity[(int)SlotType.Result] == null)
                {
                    OnNotifySlotUpdated(_furnaceTileEntity[(int)SlotType.Source], FurnaceButtonType.Source);
                }
                else
                {
                    OnNotifySlotUpdated(_furnaceTileEntity[(int)SlotType.Result], FurnaceButtonType.Result);
                }
            }
        }

        protected override void UpdateLocalization()
        {
            Label.text = Survival.Furnace;
        }

        private void ToolButtonOnClicked(IToolButton toolButton, FurnaceButtonType result)
        {
            if (result == FurnaceButtonType.Source || result == FurnaceButtonType.Fuel)
            {
                // Clicking an already selected source or fuel button that holds a stack requests
                // its whole stack; a first click only selects it.
                if (toolButton.ItemStack != null && toolButton.Selected)
                {
                    OnTileEntitySlotClicked(toolButton.Index, toolButton.ItemStack.StackSize);
                }
                RemoveAllSelections();
                toolButton.Selected = true;
            }
            else
            {
                // A result click requests the whole result stack and never changes the selection.
                if (_furnaceTileEntity.Result != null)
                {
                    OnTileEntitySlotClicked(toolButton.Index, _furnaceTileEntity.Result.StackSize);
                }
            }
            // Raised on every click, even when nothing was requested.
            OnFurnaceUpdated();
        }

        private void OnTileEntitySlotClicked(int index, int count)
        {
            if (TileEntitySlotClicked != null)
            {
                TileEntitySlotClicked(_furnaceTileEntity, index, count, true, -1);
            }
        }

        private void OnFurnaceUpdated()
        {
            if (FurnaceUpdated != null) FurnaceUpdated();
        }

        private void OnNotifySlotUpdated(ItemStack itemStack, FurnaceButtonType slot)
        {
            if (NotifySlotUpdated != null) NotifySlotUpdated(itemStack, slot);
        }

        private void RemoveAllSelections()
        {
            // Only source and fuel take part in selection.
            _fuel.Selected = false;
            _source.Selected = false;
        }

        private void BackgroundOnChange()
        {
            Background.onChange -= BackgroundOnChange;
            InitializeInterface();
        }

        private void InitializeInterface()
        {
            // Fills the palette with empty slots before measuring.
            AddToolButtonsToPalette(new InventorySlot[_maxInventorySize], true);
            var widgetScale = BackgroundInner.GetVector2Scale(false);
            // Available height is the inner background minus the top strip, anchors included.
            var anchorsScale = TopStrip.GetVector2WithAnchorsScale().y;
            widgetScale.y = widgetScale.y - anchorsScale;

            // The right section reserves its width plus three small margins, and one more margin
            // separates it from the palette.
            var rightSectionWidth = _rightSection.width + 3 * Tools.SmallMargin;
            var aW = widgetScale.x - (rightSectionWidth + Tools.SmallMargin);

            var p = new Vector2(aW, widgetScale.y);

            // Cells grow to sqrt(area / items) when that exceeds the current size; columns are
            // then floor(width / cell).
            float x = Mathf.Sqrt(p.x * p.y / Palette.ItemsCount);
            if (x > Palette.CellSize)
            {
                Palette.CellSize = x;
            }
            int count = Mathf.FloorToInt(p.x / Palette.CellSize);

            // If no column fits, the right section shrinks so that the palette keeps one cell plus
            // two small margins and the scroll bar width, and the columns are counted again.
            if (count < 1)
            {
                float requiredWidth = widgetScale.x - Palette.CellSize - 3 * Tools.SmallMargin - Palette.ScrollBarsXScale;
                float scale = requiredWidth / rightSectionWidth;
                rightSectionWidth *= scale;
                aW = widgetScale.x - (rightSectionWidth + Tools.SmallMargin);
                count = Mathf.FloorToInt(aW / Palette.CellSize);
            }
            Palette.Initialize(count);
            Palette.ResetPosition();
            var fs = _furnaceSlots.GetVector2Scale(false);
            var fsItems = _source.Scale;
            // Source goes to the top-left and fuel to the bottom-left of the slot area, each inset
            // by BigMargin and offset by half the button's Scale.x on both axes. Result is
            // centered vertically at the right.
            var x1 = (-fs.x + fsItems.x) * 0.5f + Tools.BigMargin;
            var y1 = (fs.y - fsItems.x) * 0.5f - Tools.BigMargin;
            _source.SetLocalPosition(x1, y1);
            fsItems = _fuel.Scale;
            x1 = (-fs.x + fsItems.x) * 0.5f + Tools.BigMargin;
            y1 = (-fs.y + fsItems.x) * 0.5f + Tools.BigMargin;
            _fuel.SetLocalPosition(x1, y1);
            fsItems = _result.Scale;
            x1 = (fs.x - fsItems.x) * 0.5f - Tools.BigMargin;
            _result.SetLocalPosition(x1, 0);
            // Acts as a source click, so the source is selected and FurnaceUpdated is raised.
            ToolButtonOnClicked(_source, FurnaceButtonType.Source);
        }
    }
}
