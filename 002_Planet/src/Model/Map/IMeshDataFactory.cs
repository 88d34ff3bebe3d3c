/*
 * Creates mesh data; Resize takes a maximum chunk count as a uint.
 */
namespace Planet.Model.Map {
    public interface IMeshDataFactory {
        IMeshData Create();
        void Resize(uint maxChunkCount);
    }
}
