/*
 * Slab item that either merges a matching half slab into a double slab or places a new half slab,
 * using two block ids given at construction. Placement is refused inside the spawn chunk, when
 * neither case applies, or when the new block would overlap the player.
 */
using Planet.Controller.Entity;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Model.Entity;
using Planet.Model.Map.Block.Builder;
using Planet.Enums;
using Planet.Service.Map;
using Planet.Tools.Map;

namespace Planet.Model.Map.Item.Data
{
	public class ItemSlab : ItemBlock
	{
		private readonly byte _halfSlabBlock;
		private readonly byte _doubleSlabBlock;

		public ItemSlab(byte id, byte doubleSlabBlockId, IBlockSet blockSet) : base(id, blockSet)
		{
			_halfSlabBlock = id;
			_doubleSlabBlock = doubleSlabBlockId; 
		}

		public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition, Vector3i position, IMap map, IBlockDataFactory blockDataFactory, 
		                         IPlayerController playerController, IBlocksProcessService blocksProcessService, IBlockSet blockSet)
		{
			// Checked before anything else, so slabs are never placed in the spawn chunk.
			if (map.GetChunk(Chunk.ToChunkPosition(position)).IsSpawnChunk)
			{
				return false;
			}
            // Get relative block data
            BlockData blockData = map.GetBlockData(hitPosition.X, hitPosition.Y, hitPosition.Z);
            byte id = blockData.Id;
            byte metadata = blockData.Data;
            // The lower three bits hold the slab variant, e.g. metadata 9 gives 1.
            byte num = (byte)(metadata & 7);
            // Id 255 marks that no block has been chosen; the write further down is skipped while
            // it stays.
            BlockData placedBlockData = blockDataFactory.CreateBlockData(255, 0, 1, 1);
            Vector3i placedPosition = hitPosition;

            // Try to build a full slab or normal slab
            if (id == _halfSlabBlock && (side == CardinalDirections.Top) && num == itemStack.ItemDamage)
            {
                placedBlockData = blockDataFactory.CreateBlockData(_doubleSlabBlock, 0, 1, 1);
            }
            else if (blockSet[_halfSlabBlock].CanBePlaced(map, side, hitPosition))
            {
                placedBlockData = blockDataFactory.CreateBlockData(_halfSlabBlock, 0, 1, 1);
                num = (byte)itemStack.ItemDamage;
				placedPosition = position;
            }
            else
            {
                return false;
            }
            // The box uses the chosen block's shape and is built at position in both cases.
            AABB bbox = blockSet[placedBlockData.Id].GetCollisionBoundingBox(placedBlockData, position.X, position.Y, position.Z, map);
            if (playerController.BoundingBoxIntersectWith(bbox))
            {
                return false;
            }
			if (placedBlockData.Id != 255)
			{
				placedBlockData.Data = num;
				// The held block's id is written first. When a double slab was chosen, the cell is
				// then written again with the double-slab id and a last argument of false.
				blocksProcessService.PutBlock(blockInHand.Id, placedBlockData.Data, placedPosition);
				if (blockInHand.Id != placedBlockData.Id)
				{
					blocksProcessService.PutBlock(placedBlockData.Id, placedBlockData.Data, placedPosition, false);
				}
			}
	        return true;

		}
	}
}
