/*
 * Milk bucket item whose only distinct rule is a stack limit of one.
 */
namespace Planet.Model.Map.Item.Data
{
	public class ItemBucketMilk : Item
	{
		public ItemBucketMilk(short id) : base(id)
		{
			MaxStackSize = 1;
		}
	}
}
