/*
 * Wraps one Item reference with a count and a damage value. The damage value also selects the name
 * variant passed to the item's name lookups. Stackability, damageability and whether the stack
 * should be removed are all derived from these values together with the item's maximum stack size
 * and durability. ItemChanged is raised when damage is applied or the count is decreased. UseItem
 * passes the stack itself on to Item.Use.
 */
using System;
using JetBrains.Annotations;
using Planet.Controller.Entity;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Service.Map;
using Planet.Tools.Map;

namespace Planet.Model.Map.Item
{
	public class ItemStack
	{
		[CanBeNull]
		public event Action ItemChanged;
		public byte StackSize { get; private set; }
		public short ItemDamage { get; private set; }
		[NotNull]
		public Item Item { get; private set; }

		public ItemStack([NotNull] Item item, byte stackSize = 1, int itemDamage = 0)
		{
			Item = item;
			StackSize = stackSize;
			ItemDamage = (short) itemDamage;
		}

		public byte MaxStackSize
		{
			get { return Item.MaxStackSize; }
		}

		public bool IsStackable
		{
			// Stackable only when the item stacks above 1 and the stack is either not damageable
			// or undamaged. For example, with a max of 64, a damageable stack with damage 3 is not
			// stackable.
			get { return MaxStackSize > 1 && (!IsItemStackDamageable || !IsItemDamaged); }
		}

		public bool IsItemStackDamageable
		{
			// Items with subtypes never count as damageable, even when they have a durability.
			get { return Item.MaxDurability > 0 && !HasSubtypes; }
		}

		public bool HasSubtypes
		{
			get { return Item.HasSubtypes; }
		}

		public bool IsItemDamaged
		{
			get { return IsItemStackDamageable && ItemDamage > 0; }
		}

		public int ItemDamageForDisplay
		{
			get { return ItemDamage; }
		}

		[NotNull]
		public string ItemName
		{
			get { return Item.GetName((byte) ItemDamage); }
		}

		[NotNull]
		public string DisplayItemName
		{
			get { return Item.GetDisplayName((byte) ItemDamage); }
		}

		public int MaxDurability
		{
			get { return Item.MaxDurability; }
		}

		public bool NeedToRemove
		{
			// True for an empty stack, or for a damageable stack whose damage exactly equals
			// MaxDurability, for example durability 59 with damage 59.
			get { return StackSize == 0 || StackSize > 0 && (MaxDurability - ItemDamage == 0 && IsItemStackDamageable); }
		}

		public float GetStrVsBlock([NotNull] Block.Block block)
		{
			return Item.GetStrengthVsBlock(block);
		}

		/// <summary>
		/// ItemChanged fires before the clamp, and a negative result, which only a negative
		/// argument can produce, is reset to 0.
		/// </summary>
		private void DecreaseItemDurability(short itemDamage)
		{
			ItemDamage += itemDamage;
			DoItemChanged();
			if (ItemDamage < 0)
				ItemDamage = 0;
		}

		/// <summary>
		///     this function splits the stack into two, storing the second one as an itemstack
		///     and returning it to be stored in an inventory (possibly back into the same one)
		/// </summary>
		[NotNull]
		public ItemStack SplitStack(byte count)
		{
			// The new stack copies Item and damage. This stack loses the count, and no event is
			// raised.
			ItemStack result = new ItemStack(Item, count, ItemDamage);
			StackSize -= count;
			return result;
		}

		[NotNull]
		public ItemStack Clone()
		{
			return new ItemStack(Item, StackSize, ItemDamage);
		}

		public bool IsItemEqual(ItemStack itemStack)
		{
			// Compares Item by reference and damage only; stack sizes are ignored.
			return ReferenceEquals(Item, itemStack.Item) && ItemDamage == itemStack.ItemDamage;
		}

		public void DamageItem(short damage)
		{
			if (IsItemStackDamageable)
				DecreaseItemDurability(damage);
		}

		public void DecreaseItemCount(byte count = 1)
		{
			// Byte subtraction wraps, so 0 minus 1 gives 255. That exceeds MaxStackSize, so the
			// count is reset to 0, after ItemChanged has already fired.
			StackSize -= count;
			DoItemChanged();
			if (StackSize > MaxStackSize)
				StackSize = 0;
		}

		public byte IncreaseItemCount(byte count)
		{
			// Adds only what fits and returns the amount actually added. For example, 60 of a
			// maximum 64 plus 10 adds 4. No event is raised.
			if (StackSize + count > MaxStackSize)
				count = (byte) (MaxStackSize - StackSize);
			StackSize += count;
			return count;
		}

		public void SetStackSize(byte count)
		{
			StackSize = count;
		}

		private void DoItemChanged()
		{
			if (ItemChanged != null)
				ItemChanged();
		}

		public bool UseItem(Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition, Vector3i position, [NotNull] IMap map,
			[NotNull] IBlockDataFactory blockDataFactory, [NotNull] IPlayerController playerController,
			[NotNull] IBlocksProcessService blocksProcessService, [NotNull] IBlockSet blockSet)
		{
			// An empty stack returns false without calling Item.Use.
			return StackSize > 0 && Item.Use(this, blockInHand, side, hitPosition, position, map, blockDataFactory, playerController,
				blocksProcessService, blockSet);
		}

		public bool CanHarvestBlock(Block.Block block)
		{
			return Item.CanHarvestBlock(block);
		}
	}
}
