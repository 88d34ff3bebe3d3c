/*
 * Shovel weapon with base damage 1 that mines faster on a fixed set of block ids and adjusts its
 * display offsets.
 */
using UnityEngine;
using System.Collections.Generic;
using Planet.Model.Map.Block;

namespace Planet.Model.Map.Item.Data
{
    public class ItemShovel : ItemWeapon
    {
        /// <summary>
        /// Built once by the static constructor and shared by all shovels; lookups are by block id.
        /// </summary>
        private static readonly HashSet<byte> BlocksEffectiveAgainst;

        public ItemShovel(short id, ToolMaterial toolMaterial)
            : base(id, 1, toolMaterial)
        {

        }

        static ItemShovel()
        {
            BlocksEffectiveAgainst = new HashSet<byte>
            {
                31,
                3,
                2,
                12,
                13,
                80,
                78,
                82,
                88,
                80
            };
        }

		/// <summary>
		/// Only the block id is checked, not the material. A listed id gets the material's
		/// efficiency; any other id falls back to the ItemTool value of 1.
		/// </summary>
		public override float GetStrengthVsBlock(Block.Block block)
		{
			if (BlocksEffectiveAgainst.Contains(block.Id))
			{
				return ToolMaterial.EfficiencyOnProperMaterial;
			}
			return base.GetStrengthVsBlock(block);
		}

		public override Vector3 EnemyItemOffset {
			get { return new Vector3(0, -0.54f, 0.24f); }
		}

		public override Vector3 ArmorWindowItemOffset {
			get { return new Vector3(0, -0.53f, 0.17f); }
		}
    }
}
