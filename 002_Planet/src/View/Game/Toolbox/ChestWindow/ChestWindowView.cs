/*
 * Builds the toolbox's chest window: the base Palette shows the chest's 27 slots, and a second
 * palette beside it shows the player inventory. SetTileEntity binds a chest and subscribes to its
 * slot updates, and Close unsubscribes. Initialize waits for the first Background change, then
 * builds and sizes both palettes. A press in either palette becomes a TileEntitySlotClicked
 * request naming the chest, the slot, how many items to move and the direction.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Inventory;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.NGUIExtensions;
using Planet.View.Factory;
using Planet.View.Game.HotbarView;
using Planet.View.Shared.ToolButton;
using Planet.View.UIRootInheritor;
using UnityEngine;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.Toolbox.ChestWindow
{
	internal class ChestWindowView : PaletteToolboxWindowView, IChestWindowView
	{
		private IChestTileEntity _chestTileEntity;
		private int _maxInventorySize;

		[Specify("BackgroundInner/InventoryPalette", CreateIfMissing = true)]
		private Palette _inventoryPalette;

		[Specify("BackgroundInner/TopStrip/InventoryLabel", CreateIfMissing = true)]
		private UILabel _inventoryLabel;

		public ChestWindowView(
			[Resource(ResourcesPaths.ChestWindowResourcePath, ScenePath = ScenePaths.ToolboxPath)] TestableGameObject obj,
			IUIRootInheritor uiRoot,
			IHotbarView hotbarView,
			IToolButtonFactory toolButtonFactory)
			: base(obj, uiRoot, hotbarView, toolButtonFactory)
		{
			// Presses in the inventory palette pass toPlayerInventory as false, and presses in the
			// chest palette below pass true.
			_inventoryPalette.ToolButtonPressed += (toolButton, progress) => PaletteOnToolButtonPressed(toolButton, progress, false);
			_inventoryPalette.SetToolButtonFactory(toolButtonFactory);

			Palette.ToolButtonPressed += (toolButton, progress) => PaletteOnToolButtonPressed(toolButton, progress, true);
		}

		public event Action ChestUpdated;

		/// <summary>
		///     tileEntity - ITileEntity, slot - index of button in palette, amount - amount of itemStack which must by removed or
		///     added to inventory, toPlayerInventory - true if that we want remove, else - false, amountInSlot - if greater than
		///     or equals to zero, than amount of itemStack in slot will be setted.
		/// </summary>
		public event Action<IChestTileEntity, int, int, bool, int> TileEntitySlotClicked;

		public void Initialize(int maxInventorySize)
		{
			_maxInventorySize = maxInventorySize;
			Background.onChange += BackgroundOnChange;
		}

		public void SetTileEntity(ITileEntity tileEntity)
		{
			_chestTileEntity = (IChestTileEntity) tileEntity;
			_chestTileEntity.NotifyUpdateTileEntity += ChestTileEntityOnNotifyUpdateTileEntity;
		}

		/// <summary>
		/// Assumes SetTileEntity was called first; otherwise the unsubscribe has no chest to work
		/// on.
		/// </summary>
		public override void Close()
		{
			base.Close();
			_chestTileEntity.NotifyUpdateTileEntity -= ChestTileEntityOnNotifyUpdateTileEntity;
		}

		public void Refresh(List<InventorySlot> inventorySlots)
		{
			_inventoryPalette.Refresh(inventorySlots);
			// Also re-reads all 27 chest slots from the chest.
			for (var i = 0; i < 27; i++)
			{
				ChestTileEntityOnNotifyUpdateTileEntity(i);
			}
		}

		private void ChestTileEntityOnNotifyUpdateTileEntity(int slot)
		{
			Palette.UpdateSlot(slot, _chestTileEntity[slot]);
		}

		private void PaletteOnToolButtonPressed(IToolButton toolButton, float progress, bool toPlayerInventory)
		{
			if (TileEntitySlotClicked == null)
			{
				return;
			}

			// Moves the share of the stack given by the press progress, rounded up: a stack of 64
			// at progress 0.5 gives 32, and at 0.01 gives ceil(0.64) = 1. A result of 0 is raised
			// to 1, so every press moves at least one item.
			var toMove = (byte) Mathf.CeilToInt(toolButton.ItemStack.StackSize*progress);

			if (toMove == 0)
			{
				toMove = 1;
			}

			// Passes -1 so that, under the event's contract, the slot amount is not set.
			TileEntitySlotClicked(_chestTileEntity, toolButton.Index, toMove, toPlayerInventory, -1);
		}

		private void BackgroundOnChange()
		{
			// Required to prevent calling for this event several times.
			Background.onChange -= BackgroundOnChange;
			InitializeInterface();
		}

		private void InitializeInterface()
		{
			// Creating inventory buttons
			AddToolButtonsToPalette(new InventorySlot[27], true);
			_inventoryPalette.AddButtons(new InventorySlot[_maxInventorySize], true);

			// Resizing palettes
			var topStripScale = TopStrip.GetVector2Scale();
			var innerBackgroundScale = BackgroundInner.GetVector2Scale();
			// The height left below the top strip, minus a margin above and below.
			var headerPaletteHeight = innerBackgroundScale.y - (topStripScale.y + 2*Tools.Tools.SmallMargin);

			var paletteScale = new Vector2(
				innerBackgroundScale.x - 2*Tools.Tools.SmallMargin - 8*Tools.Tools.BigMargin,
				headerPaletteHeight);

			// Both palettes share the area side by side, so cells are sized for twice the chest's
			// item count and each palette gets half the columns. Example: a 700 by 300 area with
			// 27 items gives 54 cells and a cell size of sqrt(700*300/54) ≈ 62.4. That makes 11
			// columns, or 5 per palette.
			var cellsCount = 2*Palette.ItemsCount;

			var cellSize = Mathf.Sqrt(paletteScale.x*paletteScale.y/cellsCount);
			var columnsCount = Mathf.FloorToInt(paletteScale.x/cellSize);

			var columnsCountInSubPalette = Mathf.FloorToInt(columnsCount*0.5f);

			// Only ever enlarges the cells, and keeps the same cell size in both palettes.
			if (cellSize > Palette.CellSize)
			{
				Palette.CellSize = _inventoryPalette.CellSize = cellSize;
			}

			Palette.Initialize(columnsCountInSubPalette);
			_inventoryPalette.Initialize(columnsCountInSubPalette);

			Palette.ResetPosition();
			_inventoryPalette.ResetPosition();

			// Tells listeners the chest changed before the chest slots are filled from the tile
			// entity.
			OnChestUpdated();
			for (var i = 0; i < 27; i++)
			{
				ChestTileEntityOnNotifyUpdateTileEntity(i);
			}
		}

		protected override void UpdateLocalization()
		{
			Label.text = LangResources.Survival.Chest;
			_inventoryLabel.text = LangResources.Game.Inventory;
		}

		private void OnChestUpdated()
		{
			if (ChestUpdated != null)
			{
				ChestUpdated();
			}
		}
	}
}
