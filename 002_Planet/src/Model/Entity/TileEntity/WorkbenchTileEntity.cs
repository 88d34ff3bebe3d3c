/*
 * Workbench block entity with no slots: UpdateSlot ignores updates, and Initialize does only the
 * base type and position check.
 */
namespace Planet.Model.Entity.TileEntity
{
    using protocol;
    using global::Planet.Enums;

    public class WorkbenchTileEntity : TileEntity, IWorkbenchTileEntity
    {
        public override TileEntityType Type { get { return TileEntityType.Workbench; } }

        public WorkbenchTileEntity()
        {
        }

        public override void UpdateSlot(int slot, pItemStack itemStack)
        {
        }
    }
}
