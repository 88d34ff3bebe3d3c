/*
 * Hoe weapon with base damage 1. It only changes where the item sits, and how it is rotated, in
 * the hand view, on enemies and in the armor window.
 */
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    public class ItemHoe : ItemWeapon
    {
        public ItemHoe(short id, ToolMaterial toolMaterial) : base(id, 1, toolMaterial)
        {
        }

        public override Vector3 HandViewItemOffset
        {
            get { return new Vector3(0, 0.5f, 0); }
        }

		public override Vector3 EnemyItemOffset {
			get { return new Vector3(0, -0.61f, 0.39f); }
		}

		public override Vector3 ArmorWindowItemOffset {
			get { return new Vector3(0, -0.61f, 0.39f); }
		}

		public override Vector3 ArmorWindowItemCorrectionRotate {
			get { return new Vector3(90f, -180f, 0f); }
		}
    }
}
