/*
 * Hands out IMeshData objects from a pool. When one raises Disposing, this handler unhooks itself
 * and puts the object back, so a reused object never carries the handler twice.
 */
using Ninject;
using Planet.Tools.Pool;

namespace Planet.Model.Map
{
    public class MeshDataFactory : IMeshDataFactory
    {
        private readonly InterfacePool<IMeshData> _cache;

        public MeshDataFactory(IKernel kernel)
        {
            _cache = new InterfacePool<IMeshData>(kernel);
        }

        public IMeshData Create()
        {
            var meshData = _cache.Get();
            meshData.Disposing += OnDisposing;

            return meshData;
        }

        public void Resize(uint maxChunkCount)
        {
        }

        private void OnDisposing(IMeshData meshData)
        {
            meshData.Disposing -= OnDisposing;
            _cache.Put(meshData);
        }
    }
}
