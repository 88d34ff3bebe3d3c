/*
 * Creates each chunklet as a new Chunklet at the requested chunklet position, starting fully empty
 * with no solid blocks and no dirty state.
 */
using Ninject;
using Planet.Tools.Map;
using Planet.View.Map;

namespace Planet.Model.Map
{
    public class ChunkletFactory : IChunkletFactory
    {
        public ChunkletFactory()
        {
        }

        #region Implementation of IChunkletFactory

        public IChunklet CreateChunklet(Vector3i chunkletPosition, IChunk chunk)
        {
            return new Chunklet(chunkletPosition);
        }

        #endregion
    }
}
