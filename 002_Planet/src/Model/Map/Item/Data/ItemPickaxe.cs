/*
 * Pickaxe weapon with base damage 2 that mines faster on rock, iron, iron-door and anvil materials
 * and on a fixed set of block ids. It also adjusts its display offsets and rotations.
 */
using UnityEngine;
using System.Collections.Generic;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Item.Data
{
    public class ItemPickaxe : ItemWeapon
    {
        /// <summary>
        /// Filled once by the static constructor and shared by every pickaxe; lookups are by block
        /// id.
        /// </summary>
        private static readonly HashSet<byte> BlocksEffectiveAgainst;

        public ItemPickaxe(short id, ToolMaterial toolMaterial) : base(id, 2, toolMaterial)
        {

        }

        static ItemPickaxe()
        {
            BlocksEffectiveAgainst = new HashSet<byte>
            {
                4,
                43,
                44,
                1,
                24,
                48,
                15,
                42,
                16,
                41,
                14,
                56,
                57,
                79,
                87,
                21,
                22,
                73
            };
        }

		/// <summary>
		/// Matching blocks get the tool material's efficiency. A null block or any other block
		/// falls through to the base value, which ItemTool fixes at 1, so material differences only
		/// show on matching blocks.
		/// </summary>
		public override float GetStrengthVsBlock(Block.Block block)
		{
			if (block != null && (block.Material == BlockMaterial.Rock || block.Material == BlockMaterial.Iron ||
			    block.Material == BlockMaterial.IronDoor || block.Material == BlockMaterial.Anvil || BlocksEffectiveAgainst.Contains(block.Id))) {
				return ToolMaterial.EfficiencyOnProperMaterial;
			}
			return base.GetStrengthVsBlock(block);
		}

        public override Vector3 HandViewItemCorrectionRotate
        {
            get { return new Vector3(-15f, -90f, 180f);}
        }

		public override Vector3 EnemyItemOffset {
			get { return new Vector3(0, -0.64f, 0.33f); }
		}

		public override Vector3 ArmorWindowItemOffset {
			get { return new Vector3(0, -0.65f, 0.4f); }
		}

		public override Vector3 ArmorWindowItemCorrectionRotate {
			get { return new Vector3(90f, -180f, 0f); }
		}
    }
}
