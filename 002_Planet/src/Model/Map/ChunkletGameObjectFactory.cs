/*
 * Resolves a chunklet's game object from the Ninject kernel and calls Init with the chunklet
 * before returning it, so callers receive an object already bound to that chunklet.
 */
using Ninject;
using Planet.Tools.Map;
using Planet.View.Map;

namespace Planet.Model.Map
{
    public class ChunkletGameObjectFactory : IChunkletGameObjectFactory
    {
        private readonly IKernel _kernel;

        public ChunkletGameObjectFactory(IKernel kernel)
        {
            _kernel = kernel;
        }

        #region Implementation of IChunkletGameObjectFactory

        public IChunkletGameObject CreateChunkletGameObject(IChunklet chunklet)
        {
            var chunkletGo = _kernel.Get<IChunkletGameObject>();
            chunkletGo.Init(chunklet);

            return chunkletGo;
        }

        #endregion
    }
}
