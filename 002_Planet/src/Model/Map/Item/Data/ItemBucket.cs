/*
 * Bucket item that stacks to one and acts on the block at the target position. Whether it holds
 * something is decided only by its container id, where 0 means empty.
 */
using UnityEngine;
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
    public class  ItemBucket : Item
    {
        private readonly short _containerId;

        public ItemBucket(short id, short containerId) : base(id)
        {
            _containerId = containerId;
            MaxStackSize = 1;
        }

        public bool IsEmpty { get { return _containerId == 0; } }

        public override IMeshData BuildTool(IItemBuilder itemBuilder, byte metaData = 0)
        {
            return itemBuilder.BuildItem(this, new Vector3(0, 0.5f, 0), new Vector3(0, -280f, 210f));
        }

        public override bool Use(ItemStack itemStack, Block.Block blockInHand, CardinalDirections side, Vector3i hitPosition, Vector3i position, IMap map, IBlockDataFactory blockDataFactory, IPlayerController playerController, IBlocksProcessService blocksProcessService, IBlockSet blockSet)
        {
            var blockData = map.GetBlockData(position);
            // && binds tighter than ||, so the block is acted on when an empty bucket targets
            // fluid whose metadata is 0, or whenever the bucket is not empty.
            if (IsEmpty && blockData.IsFluid && blockData.Metadata == 0 || !IsEmpty)
            {
                blocksProcessService.ApplyItemToBlock(position);
            }
            // Reports success even when nothing was applied.
            return true;
        }
    }
}
