/*
 * Hands out IChunkContent objects from a pool sized to the chunklets within the look radius. Each
 * object returns to the pool on its own when it raises Disposing. Get and Put run under a lock on
 * the pool.
 */
using Ninject;
using Planet.Model.Map;
using Planet.Model.Options;
using Planet.Tools;
using Planet.Tools.Pool;

namespace Planet.Service.ChunkContent
{
    internal class ChunkContentFactory : IChunkContentFactory
    {
        private readonly InterfacePool<IChunkContent> _cache;

        public ChunkContentFactory(IKernel kernel, IOptions options)
        {
            // Covers a square of side 2r+1 around the centre; for example, a look radius of 2
            // gives 5 × 5 = 25 entries.
            uint c = (uint)(options.ChunkletLookRadius * 2 + 1);
            uint chunkletsCount = (uint)(c * c);
            _cache = new InterfacePool<IChunkContent>(kernel, chunkletsCount, chunkletsCount);
        }

        public IChunkContent Create()
        {
            lock (_cache)
            {
                var chunkletContent = _cache.Get();
                // OnDisposing removes this subscription, so each object handed out returns to the
                // pool once per Create.
                chunkletContent.Disposing += OnDisposing;
                return chunkletContent;
            }
        }

        public void Resize(uint newCapacity)
        {
            _cache.Resize(newCapacity);
        }

        private void OnDisposing(IChunkContent chunkContent)
        {
            chunkContent.Disposing -= OnDisposing;
            lock (_cache)
            {
                _cache.Put(chunkContent);
            }
        }
    }
}
