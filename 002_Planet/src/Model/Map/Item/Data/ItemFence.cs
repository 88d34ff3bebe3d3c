/*
 * Fence item that keeps the block-backed behaviour but uses no horizontal droppable offset. It
 * builds its held mesh through the item builder instead of the block set.
 */
using Planet.Controller.Entity;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Model.Entity;
using Planet.Model.Map.Block.Builder;
using Planet.Enums;
using Planet.Service.Map;
using Planet.Tools.Map;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
	public class ItemFence : ItemBlock
	{
		public ItemFence(byte id, IBlockSet blockSet) : base(id, blockSet)
		{
		}

		public override Vector3 DroppableItemOffset {
			get { return new Vector3(0, 0.9f); }
		}

		/// <summary>
		/// Same rotation as Item.BuildTool, but with a fixed offset of 0.5 upward instead of
		/// DefaultBuildToolOffset.
		/// </summary>
		public override IMeshData BuildTool(IItemBuilder itemBuilder, byte metaData = 0)
		{
			return itemBuilder.BuildItem(this, new Vector3(0, 0.5f, 0), new Vector3(0, -280f, 210f));
		}
	}
}
