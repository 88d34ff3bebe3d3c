/*
 * Contract for building a stack from an item id; the stack size defaults to 1 and the damage to 0.
 */
namespace Planet.Model.Map.Item
{
    public interface IItemStackFactory
    {
        ItemStack CreateItemStack(int itemId, byte stackSize = 1, int itemDamage = 0);
    }
}
