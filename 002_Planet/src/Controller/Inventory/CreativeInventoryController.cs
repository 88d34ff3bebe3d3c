/*
 * Creative inventory. Init fills the main inventory with one stack of every sub item of every
 * palette item, walking categories in enum order. It then sets the hotbar from the saved list or
 * from a default mapping.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Inventory;
using Planet.Model.Map.Item;
using Planet.Model.Options;
using UnityEngine;

namespace Planet.Controller.Inventory
{
	public class CreativeInventoryController : PlayerInventoryController
	{
		private readonly IItemSet _itemSet;
		private readonly IItemStackFactory _itemStackFactory;
		
		public CreativeInventoryController(
			IInventoryCreative inventoryCreative,
			IItemSet itemSet,
			IItemStackFactory itemStackFactory,
			ISetupProtocolSettings setupProtocolSettings)
			:base(setupProtocolSettings)
		{
			_itemSet = itemSet;
			_itemStackFactory = itemStackFactory;
			Inventory = inventoryCreative;
		}
		
		public override void Init(List<int> hotbar, ItemStack[] inventory = null)
		{
			Inventory.ClearAll();
			
			{
				// index keeps running across categories, so items fill consecutive slots: an item
				// with three sub items takes three slots holding damage 0, 1 and 2.
				var index = 0;
				foreach (ItemCategory itemCategory in Enum.GetValues(typeof(ItemCategory)))
				{
					for (var j = 0; j < _itemSet.ItemsByCategories[itemCategory].Count; j++)
					{
						var itemId = _itemSet.ItemsByCategories[itemCategory][j];

						var item = _itemSet[itemId];

						// Missing items and items flagged DontAddToPalette take no slot.
						if (item == null || item.DontAddToPalette)
						{
							continue;
						}

						var subItemCount = item.SubItemsCount;
						for (var i = 0; i < subItemCount; i++)
						{
							var itemStack = _itemStackFactory.CreateItemStack(item.Id, 1, (short)i);
							Inventory.MainInventory[index++] = itemStack;
						}
					}
				}
			}

			// A saved hotbar is copied up to the shorter of the two lengths; an empty one maps
			// hotbar slot i to inventory slot i.
			if (hotbar.Count > 0)
			{
				for (var i = 0; i < Mathf.Min(Inventory.HotBar.Length, hotbar.Count); i++)
				{
					Inventory.HotBar[i] = hotbar[i];
				}
			}
			else
			{
				for (var i = 0; i < Inventory.HotBar.Length; i++)
				{
					Inventory.HotBar[i] = i;
				}
			}
		}
	}
}
