/*
 * Shears tool; the durability of 238 is assigned after the base constructor, so it replaces the
 * material's value.
 */
namespace Planet.Model.Map.Item.Data
{
    public class ItemShears : ItemTool
    {
        public ItemShears(short id) : base(id, 1, ToolMaterial.Custom)
        {
            MaxDurability = 238;
        }
    }
}
