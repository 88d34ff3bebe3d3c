/*
 * Tool subtype that reports itself as a weapon and sets shared hand and dropped-item offsets and
 * rotations. Hoe, pickaxe, shovel and sword build on it and override some of these.
 */
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    public class ItemWeapon : ItemTool
    {
        public ItemWeapon(short id, int baseDamage, ToolMaterial toolMaterial) : base(id, baseDamage, toolMaterial)
        {

        }

        public override bool IsWeapon { get { return true; } }

        public override Vector3 DroppableItemCorrectionRotate
        {
            get { return new Vector3(-30f, -100f, -180f); }
        }

        public override Vector3 HandViewItemOffset
        {
            get { return new Vector3(-0.2f, 0.5f, 0); }
        }

        public override Vector3 HandViewItemCorrectionRotate
        {
            get { return new Vector3(15f, 90f, 180f); }
        }
    }
}
