/*
 * Coal item with no behaviour beyond the raw-material defaults.
 */
namespace Planet.Model.Map.Item.Data
{
	public class ItemCoal : ItemRawMaterial
	{
		public ItemCoal(short id) : base(id)
		{
		}
	}
}
