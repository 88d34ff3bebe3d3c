/*
 * Creates a tile entity from the protocol pBlockEntityType, not from TileEntityType.
 */
using Planet.Enums;
using protocol;

namespace Planet.Model.Entity.TileEntity {
    public interface ITileEntityFactory {
        ITileEntity CreateTileEntity(pBlockEntityType type);
    }
}
