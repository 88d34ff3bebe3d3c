/*
 * Bed item that never stacks and places the block with id 26.
 */
namespace Planet.Model.Map.Item.Data
{
    public class ItemBed : Item
    {
        public ItemBed(short id)
            : base(id)
        {
            MaxStackSize = 1;
        }

        public override short BlockId
        {
            get { return 26; }
        }
    }
}
