/*
 * Contract for meshing a chunklet whose Build returns nothing; the mesh, the chunklet and a flag
 * come back through the callback instead.
 */
using System;
using Planet.Model.Map;

namespace Planet.Model.Map.Block.Builder
{
    public interface IChunkletBuilder
    {
        void Build(IChunklet chunklet, Action<IMeshData, IChunklet, bool> callback, bool onlyLight = false, bool isPriority = false);
    }
}
