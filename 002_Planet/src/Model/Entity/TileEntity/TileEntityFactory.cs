/*
 * Chooses the tile entity interface for a protocol block type and resolves it from the Ninject
 * kernel, so the bindings decide the concrete class and lifetime. The result is not yet
 * initialized; callers still pass the message to Initialize, and an unlisted type throws
 * ArgumentOutOfRangeException.
 */
namespace Planet.Model.Entity.TileEntity
{
    using System;
    using Ninject;
    using global::protocol;

    public class TileEntityFactory : ITileEntityFactory
    {
        private readonly IKernel _kernel;

        public TileEntityFactory(IKernel kernel)
        {
            _kernel = kernel;
        }

        public ITileEntity CreateTileEntity(pBlockEntityType type)
        {
            switch (type)
            {
                case pBlockEntityType.CHEST:
                    return _kernel.Get<IChestTileEntity>();
                case pBlockEntityType.FURNACE:
                    return _kernel.Get<IFurnaceTileEntity>();
                case pBlockEntityType.WORKBENCH:
                    return _kernel.Get<IWorkbenchTileEntity>();
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
