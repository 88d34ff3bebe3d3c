/*
 * A furnace tile entity with settable source, fuel and result stacks, read-only item and fuel
 * burning processes, and a read-only indexer.
 */
using Planet.Model.Map.Item;

namespace Planet.Model.Entity.TileEntity {
    public interface IFurnaceTileEntity : ITileEntity {
        ItemStack Source { get; set; }
        ItemStack Fuel { get; set; }
        ItemStack Result { get; set; }
        FurnaceProcess ItemBurningProcess { get; }
        FurnaceProcess FuelBurningProcess { get; }
        ItemStack this[int index] { get; }
    }
}
