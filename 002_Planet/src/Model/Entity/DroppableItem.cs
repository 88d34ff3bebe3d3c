/*
 * Map entity that carries an item stack. Item reads through ItemStack, so ItemStack must be set
 * before Item is read, and the entity neither collides nor gets pushed.
 */
namespace Planet.Model.Entity
{
    using Planet.Model.Map;
    using Planet.Model.Map.Item;

    public class DroppableItem : MapEntity, IDroppableItem
    {
        public DroppableItem(IMap map) : base(map)
        {
        }

        public override bool CanBeCollidedWith
        {
            get { return false; }
        }

        public override bool CanBePushed
        {
            get { return false; }
        }

        public ItemStack ItemStack { get; set; }

        public Item Item
        {
            get { return ItemStack.Item; }
        }
    }
}
