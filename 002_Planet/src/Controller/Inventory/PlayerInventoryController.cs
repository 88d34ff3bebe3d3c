/*
 * Shared inventory logic for the player. The inventory's HotBar holds main inventory indices,
 * CurrentHotBarSlot picks one of them, and CurrentItem resolves through both. Slot numbers past
 * MaxInventorySize address the armor array. Subclasses supply the inventory, fill it in Init and
 * can change dig time. Selecting an inventory slot that is not on the hotbar rewrites the hotbar
 * and raises HotbarChanged to its single handler.
 */
using System;
using System.Collections.Generic;
using Planet.Model.Inventory;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Model.Map.Item.Data;
using Planet.Model.Options;
using UnityEngine;

namespace Planet.Controller.Inventory
{
	public abstract class PlayerInventoryController : IPlayerInventoryController
	{

		public int CurrentHotBarSlot { get; private set; }

		private Action<int[]> _hotbarChanged;

		public IInventoryPlayer Inventory { get; protected set; }
		
		protected readonly ISetupProtocolSettings ProtocolSettings;

		protected PlayerInventoryController(ISetupProtocolSettings protocolSettings)
		{
			ProtocolSettings = protocolSettings;
		}

		public event Action<int[]> HotbarChanged
		{
			add
			{
				// Each subscription replaces the previous handler.
				_hotbarChanged = null;
				_hotbarChanged += value;
			}
			remove
			{
				_hotbarChanged -= value;
			}
		}
		
		public abstract void Init(List<int> hotbar, ItemStack[] inventory = null);

		public int GetItemCount(short id, short itemDamage = 0, bool checkMetadata = true)
		{
			var result = 0;
			// Only main inventory slots are counted, not armor.
			for (var i = 0; i < Inventory.MaxInventorySize; i++)
			{
				var itemStack = Inventory.MainInventory[i];

				if (itemStack == null || itemStack.Item.Id != id) continue;

				// A stack counts when its item has subtypes and its damage matches, or when
				// subtypes don't apply or are ignored. For example, two stacks of 10 of a subtyped
				// item, with damage 0 and 1, give 10 for damage 0, or 20 with checkMetadata false.
				if (itemStack.ItemDamage == itemDamage && itemStack.HasSubtypes || (!itemStack.HasSubtypes || !checkMetadata))
					result += itemStack.StackSize;
			}
			return result;
		}
		
		public ItemStack CurrentItem
		{
			get { return Inventory.MainInventory[CurrentInventorySlot]; }
		}

		public int CurrentInventorySlot
		{
			get
			{
				if (CurrentHotBarSlot < Inventory.HotBar.Length && CurrentHotBarSlot >= 0)
				{
					return Inventory.HotBar[CurrentHotBarSlot];
				}
				
				// A hotbar slot outside the hotbar array throws instead of returning an index.
				throw new ArgumentOutOfRangeException("CurrentHotBarSlot: " + CurrentHotBarSlot);
			}
			set
			{
				var hotBarChanged = false;

				var slot = -1;
				for (var i = 0; i < Inventory.HotBar.Length; i++)
				{
					if (Inventory.HotBar[i] != value) continue;

					slot = i;
					break;
				}

				// When the value is not on the hotbar, entries shift one place right, the last is
				// dropped and the value goes in slot 0. For example, [3, 7, 9] with 12 becomes
				// [12, 3, 7].
				if (slot == -1)
				{
					ShiftHotBarItems(Inventory.HotBar.Length - 1);
					slot = 0;

					hotBarChanged = true;
				}

				Inventory.HotBar[slot] = value;
				CurrentHotBarSlot = slot;

				if (hotBarChanged)
				{
					OnHotbarChanged(Inventory.HotBar);
				}
			}
		}

		public int FirstAvailableStackIndex(ItemStack itemStack)
		{
			var index = GetFirstAvailableStackIndex(itemStack);
			// Falls back to the first empty slot when no partial stack fits; -1 then means the
			// main inventory is full.
			if (index == -1) index = FirstEmptyStackIndex;

			return index;
		}
		
		protected virtual float GetCurrentToolDigModifier(Block block)
		{
			return 1f;
		}
		
		public virtual float GetCurrentToolDigTime(Block block)
		{
			// The default ignores the block; SurvivalInventoryController scales this time by
			// hardness.
			return ProtocolSettings.BaseDigTime;
		}


		public bool IsArmorSlot(int slot)
		{
			return slot >= Inventory.MaxInventorySize;
		}

		public void UpdateInventorySlot(int slot, ItemStack itemStack)
		{
			if (slot >= Inventory.MaxInventorySize)
			{
				// With a MaxInventorySize of 36, slot 38 writes armor index 2; the notification
				// below still uses the original slot number.
				Inventory.ArmorInventory[slot - Inventory.MaxInventorySize] = itemStack;
			}
			else
			{
				Inventory.MainInventory[slot] = itemStack;
			}
			
			Inventory.NotifyInventorySlotChanged(slot, itemStack);
		}

		public int TotalArmorValue
		{
			get
			{
				var result = 0;
				for (var i = 0; i < Inventory.ArmorInventory.Length; i++)
				{
					// Non-armor items in armor slots add nothing.
					if (Inventory.ArmorInventory[i] != null && Inventory.ArmorInventory[i].Item is ItemArmor)
					{
						result += ((ItemArmor)Inventory.ArmorInventory[i].Item).DamageReduceAmount;
					}
				}
				return result;
			}
		}
		
		private void OnHotbarChanged(int[] hotBar)
		{
			var handler = _hotbarChanged;
			if (handler != null)
			{
				handler(hotBar);
			}
		}

		private int GetFirstAvailableStackIndex(ItemStack itemStack)
		{
			for (var i = 0; i < Inventory.MainInventory.Length; i++)
			{
				var itemStack1 = Inventory.MainInventory[i];

				// Matches a stackable stack with the same id and damage that still has room.
				if (itemStack1 != null && itemStack1.Item.Id == itemStack.Item.Id && itemStack1.IsStackable && itemStack1.StackSize < itemStack1.MaxStackSize && itemStack1.ItemDamage == itemStack.ItemDamage)
				{
					return i;
				}
			}
			return -1;
		}

		private void ShiftHotBarItems(int index)
		{
			// Copying runs backward so each entry is moved before it is overwritten; slot 0 keeps
			// its old value until the caller replaces it.
			for (var i = index - 1; i >= 0; i--)
			{
				Inventory.HotBar[i + 1] = Inventory.HotBar[i];
			}
		}

		private int FirstEmptyStackIndex
		{
			get
			{
				for (var i = 0; i < Inventory.MaxInventorySize; i++)
				{
					if (Inventory.MainInventory[i] == null)
					{
						return i;
					}
				}

				return -1;
			}
		}
		
	}
}
