/*
 * Hands out block mesh builders by resolving one builder interface per method from the Ninject
 * kernel. Each result is returned as IBlockBuilder. Whether a call yields a new instance or a
 * shared one depends on how the kernel binds that interface. Resolving an interface with no usable
 * binding makes Ninject throw an ActivationException.
 */
using Ninject;

#region using

#endregion

namespace Planet.Model.Map.Block.Builder
{
    public class BlockBuilderFactory : IBlockBuilderFactory
    {
        /// <summary>
        /// Every builder comes from this kernel, so builder dependencies such as the light services
        /// are injected by the kernel's bindings.
        /// </summary>
        private readonly IKernel _kernel;

        public BlockBuilderFactory(IKernel kernel)
        {
            _kernel = kernel;
        }

        /// <summary>
        /// The plain cube builder is resolved through IBlockBuilder itself, while every other
        /// method resolves a more specific interface.
        /// </summary>
        public IBlockBuilder CreateSimpleBlockBuilder()
        {
            return _kernel.Get<IBlockBuilder>();
        }

        public IBlockBuilder CreateDoorBlockBuilder()
        {
            return _kernel.Get<IDoorBuilder>();
        }

        public IBlockBuilder CreateLogBlockBuilder()
        {
            return _kernel.Get<ILogBuilder>();
        }

        public IBlockBuilder CreateTrapBlockBuilder()
        {
            return _kernel.Get<ITrapDoorBuilder>();
        }

        public IBlockBuilder CreateCrossBuilder()
        {
            return _kernel.Get<ICrossBuilder>();
        }

        public IBlockBuilder CreateFenceGateBuilder()
        {
            return _kernel.Get<IFenceGateBuilder>();
        }

        public IBlockBuilder CreateTorchBuilder()
        {
            return _kernel.Get<ITorchBuilder>();
        }

        public IBlockBuilder CreateFenceBuilder()
        {
            return _kernel.Get<IFenceBuilder>();
        }

        public IBlockBuilder CreateCrossPaneBuilder()
        {
            return _kernel.Get<ICrossPaneBuilder>();
        }

        public IBlockBuilder CreateFlowingBuilder()
        {
            return _kernel.Get<IFlowingBuilder>();
        }

        public IBlockBuilder CreateAsymmetricBuilder()
        {
            return _kernel.Get<IAsymmetricBlockBuilder>();
        }

        public IBlockBuilder CreateGridBuilder()
        {
            return _kernel.Get<IGridBuilder>();
        }

        public IBlockBuilder CreateDirectionalBlockBuilder()
        {
            return _kernel.Get<IDirectionalBlockBuilder>();
        }

        public IBlockBuilder CreateStairsBlockBuilder()
        {
            return _kernel.Get<IStairsBuilder>();
        }
    }
}
