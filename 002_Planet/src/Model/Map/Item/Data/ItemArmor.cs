/*
 * Armor item that never stacks and takes its damage reduction and durability from its material at
 * the armor type's index. For example, Diamond at index 2 gets reduction 6 and durability 15 * 33
 * = 495.
 */
using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    public class ItemArmor : Item
    {
        /// <summary>
        /// Base durability per armor type index, which ArmorMaterial scales by MaxDamageFactor.
        /// </summary>
        public static byte[] MaxDamageArray = new byte[] { 11, 16, 15, 13 };

        public ItemArmor(short id, ArmorType armorType, ArmorMaterial armorMaterial)
            : base(id)
        {
            Type = armorType;
            Material = armorMaterial;
            MaxStackSize = 1;
            DamageReduceAmount = armorMaterial.DamageReductionAmountArray[(byte)armorType];
            MaxDurability = armorMaterial[armorType];
        }

        public byte DamageReduceAmount { get; private set; }
        public ArmorMaterial Material { get; private set; }
        public ArmorType Type { get; private set; }

        public override Vector3 DefaultBuildToolOffset
        {
            get { return new Vector3(0, 0.5f, 0); }
        }
    }
}
