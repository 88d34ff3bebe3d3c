/*
 * Builds chunk contents from server chunk-data events. An event that carries only metadata is
 * forwarded through ChunkMetadataUpdated. Otherwise its gzip-packed block arrays are unpacked into
 * a pooled IChunkContent, reordered into the content's block layout, and turned into BlockData
 * together with a height map. The content is then installed into the map's chunk at that position,
 * and ChunkSet is raised. The reordering table is built once in the constructor, and every event
 * reuses one static unpack buffer.
 */
using System;
using Ninject;
using Planet.Controller.Map;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Options;
using Planet.Service.Network;
using Planet.Tools;
using Planet.Tools.Extensions;
using Planet.Tools.Map;
using protocol;
using ICSharpCode.SharpZipLib.GZip;
using System.IO;

namespace Planet.Service.ChunkContent
{
    /// <summary>
    /// Gives the precomputed destination of one incoming block: its x, y and z position in the
    /// chunk and its index in the content's Blocks array.
    /// </summary>
    internal struct PreCalcValue
    {
        public int BlockIndex;
        public Vector3i BlockPos;

        public PreCalcValue(int x, int y, int z, int index)
        {
            BlockPos = new Vector3i(x, y, z);
            BlockIndex = index;
        }
    }

    public class ChunkContentProvider : IChunkContentProvider
    {
        private readonly int ChunkletXValueShift;
        private readonly int ChunkletZYSize;
        private readonly int DataArrayShift;
        private readonly int LightArrayShift;
        /// <summary>
        /// All instances share this array, and each UnGZip call overwrites it, so the array it
        /// returns holds valid data only until the next chunk is unpacked.
        /// </summary>
        private static byte[] DecompressedData;


        private readonly IBlockDataFactory _blockDataFactory;
        private readonly IBlockSet _blockSet;
        private readonly IChunkContentFactory _chunkContentFactory;
        private readonly IChunkletsController _chunkletsController;
        private readonly IMap _map;
        private readonly PreCalcValue[] _blockPosArray = new PreCalcValue[Chunk.BLOCKS_COUNT];

        public ChunkContentProvider(IProcessEventService processEventService,
                                    IChunkContentFactory chunkContentFactory, IBlockSet blockSet,
                                    IBlockDataFactory blockDataFactory, IChunkletsController chunkletsController, IMap map)
        {
            // In the incoming data x changes slowest, then z, and y fastest. These values split a
            // flat incoming index into those parts.
            ChunkletXValueShift = 4 + Chunk.SIZE_Y_BITS;
            ChunkletZYSize = 16 * Chunk.SIZE_Y;
            
            // The unpacked buffer holds three consecutive runs of BLOCKS_COUNT bytes: block types,
            // then data values, then light values.
            DataArrayShift = Chunk.BLOCKS_COUNT;
            LightArrayShift = Chunk.BLOCKS_COUNT * 2;
            
            DecompressedData = new byte[Chunk.BLOCKS_COUNT * 3];

            _chunkContentFactory = chunkContentFactory;
            _blockSet = blockSet;
            _blockDataFactory = blockDataFactory;
            _chunkletsController = chunkletsController;
            _map = map;
            // The handler reads _blockPosArray, which PreCalculate fills in the next step.
            processEventService.ChunkDataEvent += ProcessEventServiceOnChunkDataEvent;

            PreCalculate();
        }


        #region IChunkContentProvider Members

        public event Action<IChunk> ChunkSet;
        public event Action<Vector2i, pChunkDataEvent> ChunkMetadataUpdated;

        public IChunk Create(Vector2i chunkPosition)
        {
            return new Chunk(chunkPosition);
        }

        public void ResizeMap(uint maxChunkCount)
        {
            _chunkContentFactory.Resize(maxChunkCount);
        }

        #endregion

        private void ProcessEventServiceOnChunkDataEvent(Vector2i chunkPosition, pChunkDataEvent protoEvent)
        {
            // An event with no packed block data only updates metadata, and no content is taken
            // from the pool.
            if (protoEvent.packed_tdls == null || protoEvent.packed_tdls.Length == 0)
            {
                if (ChunkMetadataUpdated != null)
                    ChunkMetadataUpdated(chunkPosition, protoEvent);
                return;
            }

            try
            {
                IChunkContent chunkContent = _chunkContentFactory.Create();
                chunkContent.TTL = protoEvent.changes_ttl;
                chunkContent.IsRentable = protoEvent.is_rentable;
                chunkContent.RenterId = protoEvent.renter_id;
                chunkContent.RentTimeLeft = protoEvent.rent_time_left;
                if (chunkContent.RenterId != 0)
                    Logger.Log(Logger.LogComponents.IO, "renter: " + chunkContent.RenterId + "; days: " + chunkContent.RentTimeLeft);

                byte[] serializedBf = UnGZip(protoEvent.packed_tdls);

                // Within each x, z column y rises fastest in the source order. The last opaque
                // block seen is therefore the highest, and it sets HeightMap[x][z] to its y plus
                // one. A column with no opaque block keeps whatever value HeightMap already held.
                for (int i = 0; i < Chunk.BLOCKS_COUNT; i++)
                {
                    byte type = serializedBf[i];
                    byte data = serializedBf[i + DataArrayShift];
                    byte light = serializedBf[i + LightArrayShift];

                    // The null check below covers a type that yields no block; such a block still
                    // goes to CreateBlockData but never counts toward the height map.
                    Block block = _blockSet[type];

                    BlockData blockData = _blockDataFactory.CreateBlockData(block, data, light);

                    int j = _blockPosArray[i].BlockIndex;

                    int x = _blockPosArray[i].BlockPos.X;
                    int y = _blockPosArray[i].BlockPos.Y;
                    int z = _blockPosArray[i].BlockPos.Z;

                    chunkContent.Blocks[j] = blockData;

                    if (block != null && !block.IsTransparent)
                        chunkContent.HeightMap[x][z] = (byte) (y + 1);
                }

                // If the position is outside the map or has no chunk, the content is not installed
                // and ChunkSet is not raised.
                IChunk chunk = UpdateChunkData(chunkPosition, chunkContent, protoEvent.is_spawn);
                if (chunk != null)
                {
                    OnChunkSet(chunk);
                }
                if (protoEvent.is_spawn)
                {
                    Logger.Log(Logger.LogComponents.Map, "Spawn chunk: " + protoEvent.chunk_position.x + ", " + protoEvent.chunk_position.z);
                }
            }
            catch (Exception e)
            {
                // Any failure while unpacking or building, including a short decompressed stream,
                // is logged as a warning and the event is dropped.
                Logger.LogWarning(Logger.LogComponents.Warnings, "failed to parse chunk data " + e);
            }
        }

        private void OnChunkSet(IChunk chunk)
        {
            if (ChunkSet != null) ChunkSet(chunk);
        }

        private void PreCalculate()
        {
            for (int i = 0; i < Chunk.BLOCKS_COUNT; i++)
            {
                // For example, if SIZE_Y were 128 with SIZE_Y_BITS 7, then i = 130 gives x = 130
                // >> 11 = 0, y = 130 % 128 = 2 and z = 130 >> 7 = 1. The destination index is 1 +
                // (2 << 4) + 0 = 33.
                int x = i >> ChunkletXValueShift;
                int y = i % Chunk.SIZE_Y;
                int z = (i % ChunkletZYSize) >> Chunk.SIZE_Y_BITS;
                // The destination layout puts z in the low 4 bits, y above it and x above
                // SIZE_YZ_BITS. This remaps the source order, where y changes fastest, to one
                // where z changes fastest.
                int index = z + (y << 4) + (x << Chunk.SIZE_YZ_BITS);
                _blockPosArray[i] = new PreCalcValue(x, y, z, index);
            }
        }

        private static byte[] UnGZip(byte[] compressedBytes)
        {

			using (var gzipStream = new GZipInputStream (new MemoryStream (compressedBytes), 32))
			{
                int read;
                int offset = 0;
                // Reads until the stream ends or the buffer is full. Bytes past the buffer's
                // length are never read.
                while ((read = gzipStream.Read(DecompressedData, offset, DecompressedData.Length - offset)) > 0)
                {
                    offset += read;
                }
                // read is 0 once the loop ends, so this throws exactly when fewer than
                // BLOCKS_COUNT × 3 bytes were unpacked.
                if(offset + read < DecompressedData.Length)
                    throw new Exception("Decompressed length less than DecompressedData.Length " + read + " < " + DecompressedData.Length); 
                return DecompressedData;
            }
        }

        private IChunk UpdateChunkData(Vector2i chunkPosition, IChunkContent chunkContent, bool isSpawn)
        {
            // Positions outside the map's chunk grid are rejected before any lookup.
            if (!_map.Chunks.IsCorrectIndex(chunkPosition.X, chunkPosition.Z)) return null;
            IChunk chunk = _map.Chunks.Get(chunkPosition);
            if (chunk == null) return null;

            // The spawn flag is set before Initialize hands the content and the chunklets
            // controller to the chunk.
            chunk.IsSpawnChunk = isSpawn;

            chunk.Initialize(chunkPosition, chunkContent, _chunkletsController);
            return chunk;
        }
    }
}
