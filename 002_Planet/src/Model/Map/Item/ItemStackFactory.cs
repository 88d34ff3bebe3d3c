/*
 * Builds an ItemStack by looking up the item for an id in the injected item set, passing count and
 * damage through unchanged.
 */
using JetBrains.Annotations;

namespace Planet.Model.Map.Item
{
	public class ItemStackFactory : IItemStackFactory
	{
		[NotNull]
		private readonly IItemSet _itemSet;

		public ItemStackFactory(IItemSet itemSet)
		{
			_itemSet = itemSet;
		}

		public ItemStack CreateItemStack(int itemId, byte stackSize = 1, int itemDamage = 0)
		{
			return new ItemStack(_itemSet[itemId], stackSize, itemDamage);
		}
	}
}
