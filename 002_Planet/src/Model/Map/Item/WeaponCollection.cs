/*
 * Maps tool item ids to the weapon model kind they are drawn with. It covers five kinds (sword,
 * axe, pickaxe, shovel, hoe) in five tiers each (wood, stone, iron, gold, diamond). An id that is
 * not present has no entry, so lookups should use TryGetValue or ContainsKey, since the indexer
 * throws KeyNotFoundException.
 */
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Map.Block;

namespace Planet.Model.Map.Item
{
    /// <summary>
    /// Tool item ids that are drawn with a weapon model, by model kind.
    /// </summary>
    public static class WeaponCollection
    {
        /// <summary>
        /// Holds 25 entries. Static readonly only fixes the reference; the dictionary itself can
        /// still be changed by any code, and it is shared by every caller.
        /// </summary>
        public static readonly Dictionary<int, WeaponType> WeaponTypes = new Dictionary<int, WeaponType>
        {
            {BlockFactory.WoodSwordId, WeaponType.Sword}, {BlockFactory.StoneSwordId, WeaponType.Sword},
            {BlockFactory.IronSwordId, WeaponType.Sword}, {BlockFactory.GoldSwordId, WeaponType.Sword},
            {BlockFactory.DiamondSwordId, WeaponType.Sword},
            {BlockFactory.WoodAxeId, WeaponType.Axe}, {BlockFactory.StoneAxeId, WeaponType.Axe},
            {BlockFactory.IronAxeId, WeaponType.Axe}, {BlockFactory.GoldAxeId, WeaponType.Axe},
            {BlockFactory.DiamondAxeId, WeaponType.Axe},
            {BlockFactory.WoodPickId, WeaponType.PickAxe}, {BlockFactory.StonePickId, WeaponType.PickAxe},
            {BlockFactory.IronPickId, WeaponType.PickAxe}, {BlockFactory.GoldPickId, WeaponType.PickAxe},
            {BlockFactory.DiamondPickId, WeaponType.PickAxe},
            {BlockFactory.WoodShovelId, WeaponType.Shovel}, {BlockFactory.StoneShovelId, WeaponType.Shovel},
            {BlockFactory.IronShovelId, WeaponType.Shovel}, {BlockFactory.GoldShovelId, WeaponType.Shovel},
            {BlockFactory.DiamondShovelId, WeaponType.Shovel},
            {BlockFactory.WoodHoeId, WeaponType.Hoe}, {BlockFactory.StoneHoeId, WeaponType.Hoe},
            {BlockFactory.IronHoeId, WeaponType.Hoe}, {BlockFactory.GoldHoeId, WeaponType.Hoe},
            {BlockFactory.DiamondHoeId, WeaponType.Hoe}
        };
    }
}
