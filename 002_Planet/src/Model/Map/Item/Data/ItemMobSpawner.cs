/*
 * Mob spawner item with no behaviour beyond the Item defaults.
 */
namespace Planet.Model.Map.Item.Data
{
    public class ItemMobSpawner : Item
    {
        public ItemMobSpawner(short id) : base(id)
        {
        }
    }
}
