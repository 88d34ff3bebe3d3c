/*
 * One active potion effect: potion id, remaining duration and amplifier. Combine merges in another
 * application of the same potion, and EffectName reads the potion's name from the Potion registry.
 */
using System.Collections.Generic;

using Planet.Model.Map.Item;

namespace Planet.Tools.Potion
{
    public class PotionEffect
    {
        public PotionEffect(byte potionId, int duration, byte amplifier)
        {
            PotionId = potionId;
            Duration = duration;
            Amplifier = amplifier;
        }

        public byte PotionId { get; private set; }
        public int Duration { get; private set; }
        public byte Amplifier { get; private set; }
        public List<ItemStack> CurativeItems { get; private set; }

        /// <summary>
        /// Mismatched ids are only logged, and the merge still runs. A higher amplifier replaces
        /// both amplifier and duration even if its duration is shorter, so (1, 100) combined with
        /// (2, 40) becomes (2, 40). Equal amplifiers keep the longer duration.
        /// </summary>
        public void Combine(PotionEffect potionEffect)
        {
            if (PotionId != potionEffect.PotionId)
                Logger.LogError("This method should only be called for matching effects!");
            if (potionEffect.Amplifier > Amplifier)
            {
                Amplifier = potionEffect.Amplifier;
                Duration = potionEffect.Duration;
            }
            else if (potionEffect.Amplifier == Amplifier && Duration < potionEffect.Duration)
            {
                Duration = potionEffect.Duration;
            }
        }
        /// <summary>
        /// Returns true if any stack in CurativeItems matches by IsItemEqual; the loop still checks
        /// every entry after a match.
        /// </summary>
        public bool IsCurativeItem(ItemStack stack)
        {
            var isCuredBy = false;
            for (var i = 0; i < CurativeItems.Count; i++)
            {
                var itemStack = CurativeItems[i];
                if (itemStack.IsItemEqual(stack))
                    isCuredBy = true;
            }
            return isCuredBy;
        }

        /// <summary>
        /// Indexes the registry directly, so PotionId must be below 32 and have a potion registered
        /// at that slot.
        /// </summary>
        public string EffectName { get { return Potion.PotionTypes[PotionId].Name; } }
    }
}
