/*
 * Survival toolbox contract that adds tile entity windows, crafting, armor and hotbar updates. Its
 * events cover armor, long presses on inventory buttons, slot clicks and the window closing.
 */
using System;
using Planet.Controller.Game.HUD;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Map.Item;
using Uniject.Interface;
using Planet.View.Shared.ToolButton;

namespace Planet.Controller.Game.Toolbox
{
	public interface ISurvivalToolboxController : IReleasable, IToolboxController
	{
		event Action<int> ArmorChanged;
		event Action<IToolButton> InventoryToolButtonLongPressed;
		/// <summary>
		/// ISurvivalHUDController declares ArmorChanged, TileEntitySlotClicked and
		/// ToolboxWindowClosed with matching signatures.
		/// </summary>
		event Action<ITileEntity, ItemStack, int, bool, int> TileEntitySlotClicked;
		event Action ToolboxWindowClosed;
	
		int HotbarWidth { get; }

		void ShowTileEntityWindow(ITileEntity tileEntity);
		void UpdateCraftWindow(bool enableCraftButton = false);
		void UpdateWeaponInArmorWindow();
		void UpdateTileEntityView(ITileEntity tileEntity);
		void UpdateHotBar();
	}
}
