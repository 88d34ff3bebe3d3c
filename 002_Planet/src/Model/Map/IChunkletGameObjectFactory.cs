/*
 * Creates the game object for an existing chunklet.
 */
using Planet.Model.Map;
using Planet.View.Map;

namespace Planet.Model.Map {
    public interface IChunkletGameObjectFactory {
        IChunkletGameObject CreateChunkletGameObject(IChunklet chunklet);
    }
}
