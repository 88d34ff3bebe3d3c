/*
 * Declares the workbench tile entity type, which adds nothing to ITileEntity.
 */
namespace Planet.Model.Entity.TileEntity
{
    public interface IWorkbenchTileEntity : ITileEntity
    {
    }
}
