/*
 * Item that stands for a placeable block. It keeps the shared block set and answers names, faces,
 * category, shape, mesh and localization by looking up the block registered under this item's Id.
 * Use first checks placement against the map, then derives the metadata. It refuses when the new
 * block's collision box overlaps the player; otherwise it hands the block to the block-processing
 * service.
 */
using Planet.Controller.Entity;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Material;
using Planet.Model.Map.Item;
using Planet.Model.Entity;
using Planet.Model.Map.Block.Builder;
using Planet.Enums;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
	public class ItemBlock : Item
	{
		/// <summary>
		/// Lookup table queried on every property call. Nothing is cached here, so results follow
		/// whatever the set holds at call time.
		/// </summary>
		private readonly IBlockSet _blockSet;

		public ItemBlock(short id, IBlockSet blockSet)
			: base(id)
		{
			_blockSet = blockSet;
		}

		/// <summary>
		/// True only for blocks that report two or more sub-blocks, e.g. SubBlocksCount 4 gives
		/// true and 1 gives false.
		/// </summary>
		public override bool HasSubtypes { get { return SubItemsCount > 1; } }
		public override BlockType BlockType { get { return _blockSet[Id].IsCube ? BlockType.Cube : BlockType.Flat; } }
		public override ItemCategory ItemCategory { get { return _blockSet[Id].ItemCategory; } }

		public override string GetName(byte metaData)
		{
			return _blockSet[Id].GetName(metaData);
		}

		public override string GetDisplayName(byte metaData)
		{
			return _blockSet[Id].GetDisplayName(metaData);
		}

		public override Rect GetPreviewFace(CubeFace cubeFace, byte metaData = 0)
		{
			return _blockSet[Id].GetPreviewFace(cubeFace, metaData);
		}

		/// <summary>
		/// Falls back to the block's front preview face with the default metadata of 0.
		/// </summary>
		public override Rect GetFace()
		{
			return _blockSet[Id].GetPreviewFace(CubeFace.Front);
		}

		public override Vector3 DroppableItemScale
		{
			get { return _blockSet[Id].DroppableItemScale(); }
		}
		public override int SubItemsCount
		{
			// Indexed by BlockId rather than Id; the two are equal here unless a subclass
			// overrides BlockId.
			get { return _blockSet[BlockId].SubBlocksCount; }
		}
		public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition, Vector3i position, IMap map, IBlockDataFactory blockDataFactory, IPlayerController playerController, IBlocksProcessService blocksProcessService, IBlockSet blockSet)
		{
			if (!blockInHand.CanBePlaced(map, side, hitPosition))
			{
				return false;
			}
			// Orientation comes from the player's facing for blocks placed relative to the player,
			// otherwise from the clicked side. The stack's damage value is passed in as the
			// variant.
			var metaData = blockInHand.GetMetaData(blockInHand.IsPlacedRelativePlayer() ? playerController.GetPlayerDirection() : side, map, hitPosition, (byte) itemStack.ItemDamage);
			var blockData = blockDataFactory.CreateBlockData(blockInHand, 0);
			// The box is built at the target position, not the clicked one, so the player test
			// covers the cell the block will fill.
			var bbox = blockInHand.GetCollisionBoundingBox(blockData, position.X, position.Y, position.Z, map);
			if (playerController.BoundingBoxIntersectWith(bbox))
			{
				return false;
			}
			// Only the low part of the derived metadata is stored.
			blockData.Data = metaData.DataLo;
			blocksProcessService.PutBlock(blockInHand.Id, blockData.Data, position);
			return true;
		}

		public override Vector3 DroppableItemOffset
		{
			get { return new Vector3(-0.5f, 0.9f, -0.5f); }
		}

		public override IMeshData BuildTool(IItemBuilder itemBuilder, byte metaData = 0)
		{
			return _blockSet[Id].BuildTool(metaData);
		}



		public override void UpdateLocalization()
		{
			_blockSet[Id].UpdateLocalization();
		}
	}
}
