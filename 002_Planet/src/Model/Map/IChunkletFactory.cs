/*
 * Creates a chunklet from its 3D position and its owning chunk.
 */
using Planet.Tools.Map;

namespace Planet.Model.Map {
    public interface IChunkletFactory {
        IChunklet CreateChunklet(Vector3i chunkletPosition, IChunk chunk);
    }
}
