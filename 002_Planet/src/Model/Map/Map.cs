/*
 * Gives block-level access to a grid of chunks by turning world x, y, z into a chunk position and
 * a local position. Lookups outside the grid, or on a chunk that is not ready, return shared stub
 * chunk or chunklet objects instead of null. On top of this it reads and writes light, collects
 * collision boxes, tests for liquid and decides chunklet visibility. Init must run before any
 * lookup, because Chunks stays unset until then. Returned lists are reused buffers that the next
 * call overwrites.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Planet.Enums;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Material;
using Planet.Model.Map.Item;
using Planet.Tools;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map
{
	public class Map : IMap
	{
		public const int MaxChunkletY = 16;
		/// <summary>
		/// Static and replaced by each new Map. GetChunk moves it to whatever position is
		/// requested, so a stub only holds its position until the next miss.
		/// </summary>
		[NotNull]
		private static StubChunk _stubChunk;
		[NotNull]
		private static StubChunklet _stubChunklet;
		[NotNull]
		private readonly IBlockSet _blockSet;
		/// <summary>
		/// Cleared and refilled by each GetCollidingBoundingBoxes call, so callers must copy it if
		/// they need it kept.
		/// </summary>
		[NotNull]
		private readonly List<AABB> _collidingBoundingBoxes = new List<AABB>();
		private List<Vector2i> _tempBoundsList = new List<Vector2i>();

		public Map(IBlockSet blockSet)
		{
			_blockSet = blockSet;
			_stubChunk = new StubChunk();
			_stubChunklet = new StubChunklet();
		}

		public Vector2i MinChunk { get { return Chunks.Bounds.Min; } }
		public Vector2i MaxChunk { get { return Chunks.Bounds.Max; } }

		[NotNull]
		public Grid<IChunk> Chunks { [UsedImplicitly] get; private set; }

		public void Init(Vector2i minChunkPos, Vector2i maxChunkPo, int maxLookRadius)
		{
			// The third grid argument is twice maxLookRadius plus one, for example 9 for a radius
			// of 4.
			Chunks = new Grid<IChunk>(minChunkPos, maxChunkPo, (maxLookRadius * 2) + 1);
		}

		public bool IsVisibleChunklet(IChunklet chunklet)
		{
			// A chunklet is visible when it holds blocks and at least one neighbouring chunklet is
			// not solid.
			return !chunklet.IsEmpty && !IsSurroundedBySolidsChunklet(chunklet);
		}

		[CanBeNull]
		public Block.Block GetBlock(int id)
		{
			return _blockSet[id];
		}

		public BlockData GetBlockData(int x, int y, int z)
		{
			return GetChunk(Chunk.ToChunkPosition(x, z)).GetBlockData(Chunk.ToLocalPosition(x, y, z));
		}

		[CanBeNull]
		public Block.Block GetBlock(int x, int y, int z)
		{
			return _blockSet[GetBlockData(x, y, z).Id];
		}

		public int GetSavedLight(LightType lightType, int x, int y, int z)
		{
			var block = GetBlockData(x, y, z);
			switch (lightType)
			{
				case LightType.Block:
					return block.BlockLight;
				case LightType.Sky:
					return block.SkyLight;
				// Light types other than Block fall back to sky light.
				default:
					return block.SkyLight;
			}
		}

		public void SetLightValue(LightType lightType, int x, int y, int z, int lightValue)
		{
			var block = GetBlockData(x, y, z);
			switch (lightType)
			{
				case LightType.Sky:
					block.SkyLight = (byte) lightValue;
					break;
				case LightType.Block:
					block.BlockLight = (byte) lightValue;
					break;
			}
			// The data is written back even when the light type matched no case, in which case it
			// is unchanged.
			SetBlockLite(block, new Vector3i(x, y, z));
		}

		public int GetBlockLightOpacity(int x, int y, int z)
		{
			Block.Block block = GetBlock(x, y, z);
			return block != null ? (int) block.LightOpacity : 0;
		}

		public int GetBlockGlowValue(int x, int y, int z)
		{
			BlockData blockData = GetBlockData(x, y, z);
			// A block id not listed in Luminous glows at 0.
			return BlockSet.Luminous.ContainsKey((short) blockData.Id) ? BlockSet.Luminous[(short) blockData.Id] : 0;
		}

		public void SetBlockLite(BlockData block, Vector3i pos)
		{
			var chunkPos = Chunk.ToChunkPosition(pos);
			IChunk chunk = GetChunk(chunkPos);
			var localPos = Chunk.ToLocalPosition(pos);
			chunk.SetBlockLite(block, localPos.X, localPos.Y, localPos.Z);
		}

		/// <summary>
		///     Get chunk data by x and z chunk position
		/// </summary>
		[NotNull]
		public IChunk GetChunk(Vector2i position)
		{
			// A position outside the grid and a chunk that is not ready both give the stub, moved
			// to the requested position.
			if (!Chunks.IsCorrectIndex(position.X, position.Z))
			{
				_stubChunk.SetPosition(position);
				return _stubChunk;
			}
			IChunk chunk = Chunks.Get(position.X, position.Z);
			if (chunk != null && chunk.IsReady)
				return chunk;
			_stubChunk.SetPosition(position);
			return _stubChunk;
		}

		[NotNull]
		public IChunk GetChunkInstance(Vector2i chunkPos)
		{
			// Unlike GetChunk, this returns whatever the grid holds, ready or not.
			if (!IsCorrectChunkPosition(chunkPos))
			{
				_stubChunk.SetPosition(chunkPos);
				return _stubChunk;
			}
			return Chunks.Get(chunkPos.X, chunkPos.Z);
		}

		[NotNull]
		public IChunklet GetChunkletData(Vector3i pos)
		{
			// X and Z are chunk coordinates here, and Y is a chunklet index that must lie in 0 to
			// 15.
			if (pos.Y < 0 || pos.Y >= MaxChunkletY)
				return _stubChunklet;
			if (!IsCorrectChunkPosition((Vector2i) pos) || Chunks.Get(pos.X, pos.Z) == null)
				return _stubChunklet;
			IChunklet[] chunks = Chunks.Get(pos.X, pos.Z).Chunklets;
			return chunks == null ? _stubChunklet : chunks[pos.Y];
		}

		public bool IsCorrectChunkPosition(Vector2i position)
		{
			return Chunks.IsCorrectIndex(position.X, position.Z);
		}

		public bool IsCorrectChunkletPosition(Vector3i position)
		{
			return IsCorrectChunkPosition((Vector2i) position) && position.Y >= 0 && position.Y < MaxChunkletY;
		}

		/// <summary>
		///     Is chunk data by x and z chunk position where ready to use
		/// </summary>
		public bool IsChunkPresent(Vector2i position)
		{
			if (!Chunks.IsCorrectIndex(position.X, position.Z))
				return false;
			IChunk chunk = Chunks.Get(position.X, position.Z);
			return chunk != null && chunk.IsReady;
		}

		public void SetChunk(IChunk chunk)
		{
			Vector2i position = chunk.Position;
			Chunks.Set(chunk, position.X, position.Z);
		}

		public void UpdateChunkMetadata(IChunk chunk, bool isSpawnChunk, bool isRentable, long renterId, long rentTimeLeft)
		{
			chunk.IsSpawnChunk = isSpawnChunk;
			chunk.IsRentable = isRentable;
			chunk.RenterId = renterId;
			chunk.RentLeftTime = rentTimeLeft;
		}

		[NotNull]
		public List<Vector2i> GetOldChunks(Vector2i min, Vector2i max)
		{
			// Subtracts the new bounds from the current ones to list the chunk positions that drop
			// out. The result is a reused list.
			var oldBounds = new Bounds2i(MinChunk, MaxChunk);
			var newBounds = new Bounds2i(min, max);
			oldBounds.Substract(newBounds, ref _tempBoundsList);
			return _tempBoundsList;
		}

		public void Resize(Bounds2i newBounds)
		{
			Chunks.Resize(newBounds);
		}

		[NotNull]
		public List<AABB> GetCollidingBoundingBoxes([NotNull] AABB entityAABB)
		{
			_collidingBoundingBoxes.Clear();
			// The range is widened by one block on each max side. For example, MinX 2.3 and MaxX
			// 3.7 scan x from 2 to 4.
			var minX = MathU.FastFloor(entityAABB.MinX);
			var maxX = MathU.FastFloor(entityAABB.MaxX + 1.0F);
			var minY = MathU.FastFloor(entityAABB.MinY);
			var maxY = MathU.FastFloor(entityAABB.MaxY + 1.0F);
			var minZ = MathU.FastFloor(entityAABB.MinZ);
			var maxZ = MathU.FastFloor(entityAABB.MaxZ + 1.0F);

			for (var x = minX; x <= maxX; x++)
			{
				for (var z = minZ; z <= maxZ; z++)
				{
					// Starts one layer below the box so that blocks beneath it are also checked.
					for (var y = minY - 1; y <= maxY; y++)
					{
						Block.Block block = GetBlock(x, y, z);
						if (block != null)
							block.AddCollisionBoxesToList(this, x, y, z, entityAABB, _collidingBoundingBoxes);
					}
				}
			}
			return _collidingBoundingBoxes;
		}

		[NotNull]
		public BlockMaterial GetBlockMaterial(int x, int y, int z)
		{
			Block.Block block = GetBlock(x, y, z);
			return block == null ? BlockMaterial.Air : block.Material;
		}

		public bool IsAnyLiquid([NotNull] AABB entityAABB)
		{
			var minX = MathU.RoundToInt(entityAABB.MinX);
			var maxX = MathU.RoundToInt(entityAABB.MaxX);
			var minY = MathU.RoundToInt(entityAABB.MinY);
			var maxY = MathU.RoundToInt(entityAABB.MaxY);
			var minZ = MathU.RoundToInt(entityAABB.MinZ);
			var maxZ = MathU.RoundToInt(entityAABB.MaxZ);

			// Each min that is negative is lowered by one after rounding, which widens the scan on
			// that side.
			if (entityAABB.MinX < 0)
				minX--;
			if (entityAABB.MinY < 0)
				minY--;
			if (entityAABB.MinZ < 0)
				minZ--;

			for (var x = minX; x <= maxX; x++)
				for (var y = minY; y <= maxY; y++)
					for (var z = minZ; z <= maxZ; z++)
					{
						Block.Block block = GetBlock(x, y, z);
						if (block != null && block.Material.IsLiquid)
							return true;
					}
			return false;
		}

		private bool IsSurroundedBySolidsChunklet(IChunklet chunklet)
		{
			// Stub chunklets count as hidden.
			if (chunklet.IsStub)
				return true;
			for (int i = 0, len = Vector3i.Directions.Length; i < len; i++)
			{
				Vector3i pos = chunklet.Position + Vector3i.Directions[i];
				// Neighbours below layer 0 are skipped, so the bottom face never makes a chunklet
				// visible.
				if (pos.Y < 0)
					continue;
				if (!GetChunkletData(pos).IsSolid)
					return false;
			}
			return true;
		}

		[NotNull]
		public BlockData GetBlockData([NotNull] Vector3i pos)
		{
			return GetBlockData(pos.X, pos.Y, pos.Z);
		}
	}
}
