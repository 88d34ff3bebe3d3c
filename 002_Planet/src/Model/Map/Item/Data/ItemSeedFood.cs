/*
 * Food item that is also tied to a block: BlockId returns the block id given at construction
 * instead of the item's own Id.
 */
namespace Planet.Model.Map.Item.Data
{
	public class ItemSeedFood : ItemFood
	{
		private short _blockId;

		public ItemSeedFood(short id, short blockId, short healAmount, float saturationModifier) : base(id, healAmount, saturationModifier, false)
		{
			_blockId = blockId;
		}

		public override short BlockId
		{
			get { return _blockId; }
		}
	}
}
