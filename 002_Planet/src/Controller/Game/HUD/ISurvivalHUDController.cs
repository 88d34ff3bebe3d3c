/*
 * Survival HUD contract that adds armor, health, tile entity windows, crafting, store and teleport
 * scroll handling to the base HUD.
 */
using System;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Map.Item;
using Uniject.Interface;

namespace Planet.Controller.Game.HUD
{
	public interface ISurvivalHUDController : IReleasable, IHUDController
	{
		event Action<int> ArmorChanged;
		event Action<ItemStack, int> DropItem;
		/// <summary>
		/// Has the same signature as ISurvivalToolboxController.TileEntitySlotClicked.
		/// </summary>
		event Action<ITileEntity, ItemStack, int, bool, int> TileEntitySlotClicked;
		event Action ToolboxWindowClosed;
		event Action<bool> TeleportScrollEnoughForTeleportation;

		void SetArmor(int armor);
		void SetHealth(int health);
		void ShowTileEntityWindow(ITileEntity tileEntity);
		void UpdateCraftWindow(bool enableCraftButton = false);
		void UpdateStoreWindow(int teleportScrollCount);
		void UpdateWeaponInArmorWindow();
		void UpdateTileEntityView(ITileEntity tileEntity);
		void UpdateHotBar();
		void ShowTeleportScrollBuyWindow();
	}
}
