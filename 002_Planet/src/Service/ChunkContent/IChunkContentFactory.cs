/*
 * Creates chunk content objects; Resize takes a new unsigned capacity.
 */
using Planet.Model.Map;

namespace Planet.Service.ChunkContent
{
    public interface IChunkContentFactory
    {
        IChunkContent Create();

        void Resize(uint newCapacity);
    }
}
