/*
 * Seed item whose BlockId returns the block id given at construction, not its own Id.
 */
namespace Planet.Model.Map.Item.Data
{
	public class ItemSeeds : Item
	{
		private readonly short _blockId;

		public ItemSeeds(short id, short blockId) : base(id)
		{
			_blockId = blockId;
		}

		public override short BlockId
		{
			get { return _blockId; }
		}
	}
}
