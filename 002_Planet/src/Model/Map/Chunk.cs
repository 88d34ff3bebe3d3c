/*
 * Holds one block column, 16 by 16 wide and SIZE_Y high, as a flat BlockData array taken from an
 * IChunkContent. It keeps the empty and solid counters of its chunklets, indexed by y >> 4, in
 * step with those blocks. Initialize adopts the content's arrays, creates the chunklets once
 * through the controller and recounts every band. After that, SetBlockData adjusts the counters
 * incrementally. Rent and TTL values go through the content. Static helpers convert between world,
 * chunk and local coordinates using bit sizes that InitHeight can change.
 */
using System;
using Planet.Controller.Map;
using Planet.Enums.View;
using Planet.Model.Map.Block;
using Planet.Tools.Map;
using protocol;
using UnityEngine;

namespace Planet.Model.Map
{
    public class Chunk : IChunk
    {
        public const byte SIZE_X = 16;
        public const byte SIZE_X_BITS = 4;

        public const byte SIZE_Z = 16;
        public const byte SIZE_Z_BITS = 4;

        /// <summary>
        /// Height bits and the values derived from them are mutable statics, so InitHeight resizes
        /// all chunks at once. With the default 8 bits, SIZE_Y is 256 and BLOCKS_COUNT is 16 * 256
        /// * 16 = 65536.
        /// </summary>
        public static byte SIZE_Y_BITS = 8;
        public static short SIZE_Y = (short) (1 << SIZE_Y_BITS);

        public static int BLOCKS_COUNT = SIZE_X*SIZE_Y*SIZE_Z;
        /// <summary>
        /// A local block's index is z + (y &lt;&lt; 4) + (x &lt;&lt; SIZE_YZ_BITS). With 8 height
        /// bits, x 1, y 2, z 3 gives 3 + 32 + 4096 = 4131.
        /// </summary>
        public static byte SIZE_YZ_BITS = (byte) (SIZE_Z_BITS + SIZE_Y_BITS);

        /// <summary>
        /// Assigned from content.Blocks in Initialize. For a ChunkContent this is the same array
        /// object, so block writes here are visible through the content.
        /// </summary>
        private BlockData[] _blocks;

        private IChunkContent _content;

        public event Action<IChunk> Disposed;

        public byte[][] Biomes { get; private set; }

        public IChunklet[] Chunklets { get; private set; }

        public short[][] HeightMap { get; private set; }
        
        /// <summary>
        /// Chunklets is null both before the first Initialize and after Dispose, so a chunk that
        /// was never initialized also reports itself disposed and ignores SetBlockData.
        /// </summary>
        public bool IsDisposed { get { return Chunklets == null; } }

        public bool IsReady { get; set; }

        public bool IsRentable
        {
            // Rentable only when content exists, the content is flagged rentable, and either there
            // is no renter (id 0) or no rent time is left.
            get { return !ReferenceEquals(_content, null) && _content.IsRentable && (_content.RenterId == 0 || _content.RentTimeLeft == 0); }
            set { if (!ReferenceEquals(_content, null)) _content.IsRentable = value; }
        }

        public bool IsGrayscale { get; set; }
        public bool IsSpawnChunk { get; set; }
        public virtual bool IsStub { get { return false; } }
        
        public Vector2i Position { get; protected set; }

        public long RentLeftTime
        {
            get { return (!ReferenceEquals(_content, null)) ? _content.RentTimeLeft : 0; }
            set { if (!ReferenceEquals(_content, null)) _content.RentTimeLeft = value; }
        }

        public long RenterId
        {
            get { return (!ReferenceEquals(_content, null)) ? _content.RenterId : 0; }
            set { if (!ReferenceEquals(_content, null)) _content.RenterId = value; }
        }

        /// <summary>
        /// Copied from the content only in Initialize, so later changes to the content's TTL are
        /// not seen here.
        /// </summary>
        private long _ttl;
	    public long TTL
	    {
	        get { return _ttl; }
	    }

        /// <summary>
        /// IsStub is virtual. A subclass that overrides it to true gets a zeroed 16 by 16 height
        /// map here instead of the not-ready flag.
        /// </summary>
        public Chunk(Vector2i pos)
        {
            Position = pos;
            RentStatus = ChunkRentStatus.AvailableForRent;

            if (!IsStub)
            {
                IsReady = false;
            }
            else
            {
                HeightMap = new short[SIZE_X][];
                for (var x = 0; x < SIZE_X; x++)
                {
                    HeightMap[x] = new short[SIZE_Z];
                }
            }
        }

        public void Dispose()
        {
            // Clearing Chunklets is what makes IsDisposed true. The content is disposed and
            // dropped, and Disposed is raised on every call, repeated calls included.
            Chunklets = null;

            if (_content != null)
            {
                _content.Dispose();
                _content = null;
            }

            OnDisposed();
        }

        public BlockData GetBlockData(Vector3i pos)
        {
            return GetBlockData(pos.X, pos.Y, pos.Z);
        }

        public BlockData GetBlockData(int x, int y, int z)
        {
            // Heights outside 0..SIZE_Y-1, and any read on a stub, return the shared stub block
            // instead of indexing. x and z are not range-checked and must already be local 0-15.
            return (y > -1 && y < SIZE_Y && !IsStub) ? _blocks[z + (y << SIZE_Z_BITS) + (x << SIZE_YZ_BITS)] : BlockDataFactory.StubBlockData;
        }

        /// <summary>
        /// All content arrays are checked before any content field is assigned, so a throwing call
        /// leaves the earlier arrays in place. Chunklets are created only on the first call and
        /// reused on later ones.
        /// </summary>
        public void Initialize(Vector2i pos, IChunkContent content, IChunkletsController chunkletsController)
        {
            IsReady = false;
            if (content == null)
            {
                throw new ArgumentNullException("content");
            }

            if (content.Blocks == null)
            {
                throw new NullReferenceException("_content.Blocks is null");
            }
            if (content.HeightMap == null)
            {
                throw new NullReferenceException("_content.HeightMap is null");
            }
            if (content.Biomes == null)
            {
                throw new NullReferenceException("_content.Biomes is null");
            }

            _content = content;
            _blocks = content.Blocks;
            HeightMap = content.HeightMap;
            Biomes = content.Biomes;
            _ttl = content.TTL;

            if (Chunklets == null)
            {
                Chunklets = chunkletsController.CreateChunklets(this);
            }

            // Chunklet i covers layers i*16 to i*16+15. In each column, layers at or above p count
            // as empty outright; below p, opaque blocks count as solid and transparent blocks with
            // Id 0 count as empty. Example, top block at y 20 so p is 21: chunklet 0 scans all 16
            // layers; chunklet 1 adds 32 - 21 = 11 empty and scans 16-20; chunklet 2 adds 16 empty
            // and scans nothing.
            for (var i = 0; i < 16; i++)
            {
                var empty = 0;
                var solid = 0;

                int y = i << 4;
                for (var lx = 0; lx < SIZE_X; lx++)
                {
                    for (var lz = 0; lz < SIZE_Z; lz++)
                    {
                        // Scans down from the top for the highest non-empty block; p ends one
                        // above it, or at 0 if the x/z column is entirely empty.
                        var p = SIZE_Y - 1;
                        while (p > 0 && _blocks[lz + ((p - 1)<< 4) + (lx << SIZE_YZ_BITS)].IsEmpty)
                        { p--; }

                        var trueP = MathU.Clamp(p, y, y + 16);
                        empty += y + 16 - trueP;

                        for (var py = y; py < trueP; py++)
                        {
                            var block = _blocks[lz + (py << 4) + (lx << SIZE_YZ_BITS)];
                            if (!block.IsTransparent)
                            {
                                solid++;
                            }
                            else if (block.Id == 0)
                                empty++;
                        }

                    }
                }

                Chunklets[i].EmptyBlocksCount = empty;
                Chunklets[i].SolidBlocksCount = solid;
                // Cleared for every chunklet here so that the pass below, which reads HeightMap
                // from the new content, is the only thing that sets it.
                Chunklets[i].HasBlockOnHeightMap = false;
                
            }
            // Flags the chunklet holding each column's highest non-empty block; a top block at y
            // 20 marks chunklet 20 >> 4 = 1.
            for (var lx = 0; lx < SIZE_X; lx++)
					for (var lz = 0; lz < SIZE_Z; lz++)
					{
						var lastBlockPostionY = HighestNonEmptyBlockPositionY(lx, lz) >> 4;
						Chunklets[lastBlockPostionY].HasBlockOnHeightMap = true;
					}
        }

        /// <summary>
        /// Scans down from the top but stops at the column's height map value. If every block down
        /// to that value is empty, it returns the height map value itself.
        /// </summary>
        public short HighestNonEmptyBlockPositionY(int x, int z)
        {
            for (var y = SIZE_Y - 1; y >= HeightMap[x][z]; y--)
            {
                if (!GetBlockData(x, y, z).IsEmpty)
                {
                    return (short)y;
                }
            }

            return HeightMap[x][z];
        }

        public void ResetHasBlockOnHeightMapFlagOnChunklets()
        {
            for (var i = 0; i < 16; i++)
            {
                Chunklets[i].HasBlockOnHeightMap = false;
            }
        }

        public ChunkRentStatus RentStatus { get; set; }

        public void SetBlockData(BlockData blockData, Vector3i pos)
        {
            SetBlockData(blockData, pos.X, pos.Y, pos.Z);
        }

        /// <summary>
        /// Writes to stubs or disposed chunks are ignored, as are heights outside the 16 bands; a
        /// negative y shifts to a negative band and is dropped too.
        /// </summary>
        public void SetBlockData(BlockData blockData, int x, int y, int z)
        {
            if (IsStub || IsDisposed)
            {
                return;
            }

            var cy = y >> 4;
            if ((cy < 0) || (cy >= 16))
            {
                return;
            }

            var chunklet = Chunklets[cy];
            var index = z + (y << SIZE_Z_BITS) + (x << SIZE_YZ_BITS);

            var bd = _blocks[index];
            // Counters change only on transparent/opaque and empty/non-empty transitions, so
            // rewriting a block of the same kind leaves them untouched and keeps the Initialize
            // counts current without a rescan.
            if (bd.IsTransparent && !blockData.IsTransparent)
            {
                chunklet.SolidBlocksCount++;
            }
            else if (!bd.IsTransparent && blockData.IsTransparent)
            {
                chunklet.SolidBlocksCount--;
            }

            if (bd.IsEmpty && !blockData.IsEmpty)
            {
                chunklet.EmptyBlocksCount--;
            }
            else if (!bd.IsEmpty && blockData.IsEmpty)
            {
                chunklet.EmptyBlocksCount++;
            }

            _blocks[index] = blockData;
        }

        /// <summary>
        /// Stores the block without adjusting any chunklet's SolidBlocksCount or EmptyBlocksCount,
        /// so those counts do not reflect this write.
        /// </summary>
        public void SetBlockLite(BlockData blockData, int x, int y, int z)
        {
            if (IsStub)
            {
                return;
            }

            if ((y < 0) || (y >= SIZE_Y))
            {
                return;
            }

            _blocks[z + (y << SIZE_Z_BITS) + (x << SIZE_YZ_BITS)] = blockData;
        }

        public static Vector2i ToChunkPosition(Vector3i worldPos)
        {
            return ToChunkPosition(worldPos.X, worldPos.Z);
        }

        public static Vector2i ToChunkPosition(Vector3 worldPos)
        {
            return ToChunkPosition(worldPos.x, worldPos.z);
        }

        public static Vector2i ToChunkPosition(Vector2i worldPos)
        {
            return ToChunkPosition(worldPos.X, worldPos.Z);
        }

        public static Vector2i ToChunkPosition(float x, float z)
        {
            return Vector2i.Unity2MapPosition(new Vector2(x/SIZE_X, z/SIZE_Z));
        }

        /// <summary>
        /// An arithmetic shift floors toward negative infinity, so world x -1 falls in chunk -1 and
        /// x 17 in chunk 1.
        /// </summary>
        public static Vector2i ToChunkPosition(int x, int z)
        {
            int cx = x >> SIZE_X_BITS;
            int cz = z >> SIZE_Z_BITS;

            return new Vector2i(cx, cz);
        }

        public static Vector3i ToLocalPosition(Vector3i worldPos)
        {
            return ToLocalPosition(worldPos.X, worldPos.Y, worldPos.Z);
        }

        public static Vector3 ToLocalPosition(Vector3 worldPos)
        {
            return ToLocalPosition(worldPos.x, worldPos.y, worldPos.z);
        }

        public static Vector3i ToLocalPosition(int x, int y, int z)
        {
            // Masking with 15 wraps negative values into range, so world x -1 gives local 15. y
            // passes through unchanged because a chunk spans the full height.
            int lx = x & (SIZE_X - 1);
            int lz = z & (SIZE_Z - 1);

            return new Vector3i(lx, y, lz);
        }

        public static Vector3 ToLocalPosition(float x, float y, float z)
        {
            // Flooring keeps the fraction positive for negative x, as in ToPlayerLocalPosition:
            // x -0.5 gives 15 + 0.5 = 15.5.
            int ix = MathU.FloorToInt(x);
            int iz = MathU.FloorToInt(z);
            int lx = ix & (SIZE_X - 1);
            int lz = iz & (SIZE_Z - 1);

            float fx = lx + (x - ix);
            float fz = lz + (z - iz);

            return new Vector3(fx, y, fz);
        }

        public static Vector3 ToPlayerLocalPosition(Vector3 worldPos)
        {
            // C#'s % keeps the dividend's sign, so x -20 gives -4, which the correction below
            // turns into 12.
            float lx = worldPos.x%SIZE_X;
            float lz = worldPos.z%SIZE_Z;

            if (lx < 0)
            {
                lx += SIZE_X;
            }

            if (lz < 0)
            {
                lz += SIZE_Z;
            }

            return new Vector3(lx, worldPos.y, lz);
        }

        public static Vector3 ToPlayerLocalPosition(float x, float y, float z)
        {
            // Applies the same sign correction as the Vector3 overload, working on the separate
            // coordinates.
            x = x%SIZE_X;
            z = z%SIZE_Z;

            if (x < 0)
            {
                x += SIZE_X;
            }

            if (z < 0)
            {
                z += SIZE_Z;
            }

            return new Vector3(x, y, z);
        }

        public static Vector3i ToWorldPosition(Vector2i chunkPosition, Vector3i localPosition)
        {
            return ToWorldPosition(chunkPosition, localPosition.X, localPosition.Y, localPosition.Z);
        }

        public static Vector3i ToWorldPosition(Vector2i chunkPosition, int localX, int localY, int localZ)
        {
            // Inverts the chunk and local conversions: chunk x -1 with local 15 gives -16 + 15 =
            // -1.
            var wx = (chunkPosition.X << SIZE_X_BITS) + localX;
            var wz = (chunkPosition.Z << SIZE_Z_BITS) + localZ;

            return new Vector3i(wx, localY, wz);
        }

        /// <summary>
        /// Treats the protocol position's x and z as offsets inside chunk_position and copies y
        /// unchanged.
        /// </summary>
        public static Vector3 ToWorldPosition(pMapPosition mapPosition)
        {
            var chunkPosition = mapPosition.chunk_position;

            var wx = (chunkPosition.x << SIZE_X_BITS) + mapPosition.x;
            var wz = (chunkPosition.z << SIZE_Z_BITS) + mapPosition.z;

            return new Vector3(wx, mapPosition.y, wz);
        }

        protected virtual void OnDisposed()
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a null invocation.
            var handler = Disposed;
            if (handler != null) handler(this);
        }

        /// <summary>
        /// Must run before any ChunkContent is created, because each one sizes its Blocks array
        /// from BLOCKS_COUNT in its constructor. A height of 128 gives 7 bits, SIZE_Y 128,
        /// BLOCKS_COUNT 32768 and SIZE_YZ_BITS 11.
        /// </summary>
        public static void InitHeight(int worldHeight)
        {
            SIZE_Y_BITS = (byte)MathU.Log(worldHeight, 2);
            SIZE_Y = (short)(1 << SIZE_Y_BITS);
            BLOCKS_COUNT = SIZE_X * SIZE_Y * SIZE_Z;
            SIZE_YZ_BITS = (byte)(SIZE_Z_BITS + SIZE_Y_BITS);
        }

	}
}
