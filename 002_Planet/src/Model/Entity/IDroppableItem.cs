/*
 * An entity with IsVisible that carries a settable ItemStack and a read-only Item.
 */
using Planet.Model.Map.Item;

namespace Planet.Model.Entity {
    public interface IDroppableItem : IEntity, IMapEntity {
        ItemStack ItemStack { get; set; }
        Item Item { get; }
    }
}
