/*
 * Sword weapon with base damage 4 whose mining strength is 1.5 for every block.
 */
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    public class ItemSword : ItemWeapon
    {
        public ItemSword(short id, ToolMaterial toolMaterial) : base(id, 4, toolMaterial)
        {
        }

        /// <summary>
        /// The block is ignored, so even a null block gives 1.5.
        /// </summary>
        public override float GetStrengthVsBlock(Block.Block block)
        {
            return 1.5f;
        }

		public override Vector3 EnemyItemOffset {
			get { return new Vector3(0.015f, -0.52f, 0.42f); }
		}

		public override Vector3 ArmorWindowItemOffset {
			get { return new Vector3(0, -0.51f, 0.39f); }
		}
    }
}
