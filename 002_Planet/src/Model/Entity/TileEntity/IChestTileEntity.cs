/*
 * A chest tile entity whose stacks are read through an int indexer only.
 */
using Planet.Model.Map.Item;

namespace Planet.Model.Entity.TileEntity {
    public interface IChestTileEntity : ITileEntity {
        ItemStack this[int index] { get; }
    }
}
