/*
 * Defines the five armor materials, each with a durability factor, four per-piece damage reduction
 * values and an enchantability value. The private constructor makes these presets the only
 * instances. The indexer multiplies a piece's base value from ItemArmor.MaxDamageArray by the
 * material's factor.
 */
using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    public class ArmorMaterial
    {
        private ArmorMaterial(short maxDamageFactor, byte[] damageReductionAmountArray, int enchantability, ArmorMaterialType type)
        {
            MaxDamageFactor = maxDamageFactor;
            DamageReductionAmountArray = damageReductionAmountArray;
            Enchantability = enchantability;
            Type = type;
        }

        public enum ArmorMaterialType : byte
        {
            Leather,
            Chain,
            Iron,
            Gold,
            Diamond
        }

        public static ArmorMaterial Leather = new ArmorMaterial(5, new byte[] { 1, 3, 2, 1 }, 15, ArmorMaterialType.Leather);
        public static ArmorMaterial Chain = new ArmorMaterial(15, new byte[] { 2, 5, 4, 1 }, 12, ArmorMaterialType.Chain);
        public static ArmorMaterial Iron = new ArmorMaterial(15, new byte[] { 2, 6, 5, 2 }, 9, ArmorMaterialType.Iron);
        public static ArmorMaterial Gold = new ArmorMaterial(7, new byte[] { 2, 5, 3, 1 }, 25, ArmorMaterialType.Gold);
        public static ArmorMaterial Diamond = new ArmorMaterial(33, new byte[] { 3, 8, 6, 3 }, 10, ArmorMaterialType.Diamond);

        public short MaxDamageFactor { get; private set; }
        public byte[] DamageReductionAmountArray { get; private set; }
        public int Enchantability { get; private set; }
        public ArmorMaterialType Type { get; private set; }

        /// <summary>
        /// Both arrays are indexed by (byte)armorType. Iron at index 1 gives 16 * 15 = 240, and the
        /// largest product, Diamond at index 1, is 16 * 33 = 528, which fits in a short.
        /// </summary>
        public short this[ArmorType armorType]
        {
            get { return (short)(ItemArmor.MaxDamageArray[(byte)armorType] * MaxDamageFactor); }
        }
    }
}
