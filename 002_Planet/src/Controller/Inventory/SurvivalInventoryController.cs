/*
 * Survival inventory. Init loads a saved flat array into main and armor slots and restores the
 * hotbar. Dig time grows with block hardness and shrinks with a fitting tool.
 * RemoveItemStackFromInventory takes items out across several matching stacks.
 */
using System;
using System.Collections.Generic;
using Planet.Model.Inventory;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Data;
using Planet.Model.Map.Item;
using Planet.Model.Options;
using Planet.Tools;
using UnityEngine;

namespace Planet.Controller.Inventory
{
	public class SurvivalInventoryController : PlayerInventoryController
	{
		public SurvivalInventoryController(
			IInventorySurvival inventorySurvival,
			ISetupProtocolSettings setupProtocolSettings) 
		: base(setupProtocolSettings)
		{
			Inventory = inventorySurvival;
		}
		
		public override float GetCurrentToolDigTime(Block block)
		{
			// Example: hardness 2, a modifier of 1.5 and a base time of 1 give 3. A null block
			// returns the base time before the modifier can read the block.
			return block == null ? ProtocolSettings.BaseDigTime : block.BlockHardness * GetCurrentToolDigModifier(block) * ProtocolSettings.BaseDigTime;
		}

		public override void Init(List<int> hotbar, ItemStack[] inventory = null)
		{
			Inventory.ClearAll();
			
			if (inventory != null)
			{
				for (var i = 0; i < inventory.Length; i++)
				{
					// Entries past MaxInventorySize go to the armor array, matching the slot
					// numbering of UpdateInventorySlot.
					if (i >= Inventory.MaxInventorySize)
					{
						Inventory.ArmorInventory[i - Inventory.MaxInventorySize] = inventory[i];
					}
					else
					{
						Inventory.MainInventory[i] = inventory[i];
					}
				}
			}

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

		public void RemoveItemStackFromInventory(ItemStack itemStack)
		{
			if (itemStack == null) return;
			
			// Each pass empties or trims the first matching stack and lowers the size on itemStack
			// itself, so the caller's stack ends holding what could not be removed. Example:
			// removing 10 from stacks of 4 and 8 clears the first and leaves 6 requested, then
			// trims the second to 2.
			do
			{
				var index = GetFirstStackIndex(itemStack);

				// When no matching stack is left, removal stops with the unremoved count still on
				// itemStack.
				if (index == -1) return;

				var stackSizeToRemove = itemStack.StackSize;

				var remainingItem = Inventory.MainInventory[index];

				if (stackSizeToRemove >= remainingItem.StackSize)
				{
					stackSizeToRemove = (byte)(stackSizeToRemove - remainingItem.StackSize);
					Inventory.MainInventory[index] = null;
					itemStack.SetStackSize(stackSizeToRemove);
				}
				else
				{
					stackSizeToRemove = (byte)(remainingItem.StackSize - stackSizeToRemove);
					remainingItem.SetStackSize(stackSizeToRemove);
					itemStack.SetStackSize(0);
				}
			} while (itemStack.StackSize > 0);
		}

		/// <summary>
		/// This presently returns 1.5 unless the item in hand can harvest the block
		/// </summary>
		/// <param name="block"></param>
		/// <returns></returns>
		protected override float GetCurrentToolDigModifier(Block block)
		{
			var holdingItem = CurrentItem;
			// The value starts at 1.5. An unsuitable tool on ore, or an empty hand on a block
			// whose material requires a tool, multiplies it by 3.33, and a held item divides it by
			// its strength against the block. Example: an empty hand on such a block gives 4.995,
			// and a tool of strength 2 that can harvest gives 0.75.
			var result = 1.5f;
			if (holdingItem != null)
			{
				if (!holdingItem.CanHarvestBlock(block) && block is OreBlock)
				{
					result *= 3.33f;
				}

				result /= holdingItem.GetStrVsBlock(block);
			}
			else if (block.Material.RequiresTool)
			{
				result *= 3.33f;
			}
			return result;
		}

		private int GetFirstStackIndex(ItemStack itemStack)
		{
			for (var i = 0; i < Inventory.MainInventory.Length; i++)
			{
				var itemStack1 = Inventory.MainInventory[i];

				if (itemStack1 != null && itemStack1.IsItemEqual(itemStack))
				{
					return i;
				}
			}
			return -1;
		}
	}
}
